namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Type_Usager {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT")]
        NOT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCP")]
        SCP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AUT")]
        AUT,
    }
}
