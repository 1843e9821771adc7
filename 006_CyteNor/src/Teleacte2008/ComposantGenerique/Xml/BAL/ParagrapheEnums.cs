namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ParagrapheInterligne {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("auto")]
        auto,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CDATA")]
        CDATA,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ParagrapheGraisse {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("normal")]
        normal,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gras")]
        gras,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ParagrapheAlignement {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gauche")]
        gauche,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("droite")]
        droite,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("centre")]
        centre,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("justifie")]
        justifie,
    }
}
