namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Enum_Qualite-intervention")]
    public enum Enum_QualiteIntervention {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("D")]
        D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("B")]
        B,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Enum_Qualite-intervention-inscription")]
    public enum Enum_QualiteInterventionInscription {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        T,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Y")]
        Y,
    }
}
