namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Modalites_Paiement {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        HorsLaVueDuNotaire = 1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        RenteViagere = 2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Comptant = 3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        ParPret = 4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Inconnu = 5,
    }
}
