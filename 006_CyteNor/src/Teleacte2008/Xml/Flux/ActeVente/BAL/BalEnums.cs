/*
 * Three enums fix the exact text that XmlSerializer writes and reads for three kinds of formality
 * code in the same XML namespace. Each member's XmlEnum text equals its own name, so renaming a
 * member in C# alone changes nothing in the XML, while any text outside these codes makes
 * deserialization fail.
 */
namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL
{
    using System.Xml.Serialization;

	/// <summary>
	/// TypeName gives this enum the hyphenated schema name, which no C# identifier can hold; the
	/// two enums below take their C# names. Members have no explicit values, so VENT is 0 up to
	/// VEFA 3.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Enum_Nature-Formalite-Depot-Acte", Namespace="http://teleactes.real.not/v2008l")]
    public enum Enum_NatureFormaliteDepotActe {
		
		/// <remarks/>
		[XmlEnum("VENT")]
		VENT,
		
		/// <remarks/>
		[XmlEnum("VIMR")]
		VIMR,
		
		/// <remarks/>
		[XmlEnum("VHAB")]
		VHAB,
		
		/// <remarks/>
		[XmlEnum("VEFA")]
		VEFA,
	}

	
	/// <remarks/>
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2008l")]
	public enum Enum_Nature_Formalite_Inscription {
		
		/// <remarks/>
		[XmlEnum("HCON")]
		HCON,
		
		/// <remarks/>
		[XmlEnum("PRPD")]
		PRPD,
		
		/// <remarks/>
		[XmlEnum("PVEN")]
		PVEN,
		
		/// <remarks/>
		[XmlEnum("PRIV")]
		PRIV,
		
		/// <remarks/>
		[XmlEnum("HCOR")]
		HCOR,
	}
	
	/// <remarks/>
	[System.Serializable]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2008l")]
	public enum Enum_Nature_Formalite_Radiation {
		
		/// <remarks/>
		[XmlEnum("RAPA")]
		RAPA,
		
		/// <remarks/>
		[XmlEnum("RATO")]
		RATO,
	}
}
