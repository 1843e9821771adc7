namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Type_Droit {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NI")]
        NI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NP")]
        NP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PI")]
        PI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TP")]
        TP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UH")]
        UH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UI")]
        UI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("US")]
        US,
    }
}
