namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Nature_Immeuble {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("parcelle avec EDD")]
        parcelleAvecEDD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("parcelle sans EDD")]
        parcelleSansEDD,
    }
}
