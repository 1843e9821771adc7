namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Situation_RCS {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("I")]
        I,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N")]
        N,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C,
    }
}
