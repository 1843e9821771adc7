/*
 * Models the styleType element: a nested marge element plus the niveau, police, taille, graisse,
 * italique, souligne, interligne, alignement, retrait-1ligne, interligne-avant and
 * interligne-apres attributes. Text and numeric attributes live in cStringBase and cNumerique
 * holders that the string properties read and write, and IsValid runs each holder's check. Each
 * enumeration attribute is paired with an XxxSpecified flag that XmlSerializer consults to decide
 * whether to write that attribute; assigning the value, including during deserialization, raises
 * the flag. The margin is always present and stamped with the MODELE_STYLE exception type.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.WCF.ExceptionHandler;

using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	[Serializable()]
	[XmlType(Namespace="http://teleactes.real.not/v2008l", TypeName="styleType")]
	public class cStyleType
	{
		private int _i32ExceptionType = 0;

        /// <summary>
        /// Never null: the setter replaces null with a new cMargeType.
        /// </summary>
        private cMargeType _Marge = new cMargeType();
        private cStringBase _Niveau = new cStringBase(10, 2, true);
        private cStringBase _Police = new cStringBase(10, 3, false);
        private cNumerique _Taille = new cNumerique(0, 10, 4, false, true);
        /// <summary>
        /// These are default values only; the serializer writes each one only while its matching
        /// Specified flag below is true.
        /// </summary>
        private ParagrapheGraisse _Graisse = ParagrapheGraisse.gras;
        private CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.@bool _bolItalique = CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.@bool.non;
        private CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.@bool _bolSouligne = CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.@bool.non;
        private ParagrapheInterligne _Interligne = ParagrapheInterligne.auto;
        private ParagrapheAlignement _Alignement = ParagrapheAlignement.centre;
        private cNumerique _Retrait1ligne = new cNumerique(0, 10, 10, false, false);
        private cNumerique _Interligneavant = new cNumerique(0, 10, 11, false, false);
        private cNumerique _Interligneapres = new cNumerique(0, 10, 12, false, false);

        /// <summary>
        /// All flags start false, so a freshly built style omits alignement, interligne, souligne,
        /// italique and graisse until each value is assigned.
        /// </summary>
        private bool _AlignementSpecified = false;
        private bool _InterligneSpecified = false;
        private bool _bolSouligneSpecified = false;
        private bool _bolItaliqueSpecified = false;
        private bool _GraisseSpecified = false;


        /// <summary>
        /// Constructeur
        /// </summary>
        public cStyleType()
            :base()
        {
            // Stamps the initial margin so its validation errors carry MODELE_STYLE.
            UpdateMargeType();
        }

		[XmlElement(ElementName = "marge", Order = 0)]
		public cMargeType Marge
		{
			get { return this._Marge; }
			set
			{
				if (value != null)
				{
					this._Marge = value;
				}
				else
				{
                    this._Marge = new cMargeType();
				}
                // Restamps after every assignment, so a margin created by the serializer or passed
                // in by a caller also reports as MODELE_STYLE.
                UpdateMargeType();
			}
		}

        private void UpdateMargeType()
        {
            this._Marge.i32ExceptionType = (int)EcoExceptionType.MODELE_STYLE;
        }

        [XmlAttribute(AttributeName = "niveau")]
        public String strNiveau
        {
            // The getter returns strXmlValue while the setter stores strValue; the conversion
            // between the two belongs to cStringBase.
            get { return this._Niveau.strXmlValue; }
            set { this._Niveau.strValue = value; }
        }

        [XmlAttribute(AttributeName = "police")]
        public String strPolice
        {
            get { return this._Police.strXmlValue; }
            set { this._Police.strValue = value; }
        }

        [XmlAttribute(AttributeName = "taille", DataType = "positiveInteger")]
        public String strTaille
        {
            // The attribute is declared positiveInteger yet exposed as a string, and its text
            // comes from the holder's strValueForXml rather than from what was assigned.
            get { return this._Taille.strValueForXml; }
            set { this._Taille.strValue = value; }
        }

        [XmlAttribute(AttributeName = "graisse")]
        public ParagrapheGraisse Graisse
        {
            get { return this._Graisse; }
            set { 
                    this._Graisse = value;
                    // Setting the value raises GraisseSpecified, which is how a graisse attribute
                    // read from XML gets written back out; setting the flag to false afterwards
                    // suppresses the attribute again.
                    this.GraisseSpecified = true;
                }
        }

        [XmlIgnore]
        public bool GraisseSpecified
        {
            get { return this._GraisseSpecified; }
            set { this._GraisseSpecified = value; }
        }
        
        [XmlAttribute(AttributeName = "italique")]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.@bool bolItalique
        {
            get { return this._bolItalique; }
            set { 
                    this._bolItalique = value;
                    // Same pattern as Graisse: assigning a value raises bolItaliqueSpecified so
                    // the italique attribute is written.
                    this.bolItaliqueSpecified = true;
                }
        }

        [XmlIgnore]
        public bool bolItaliqueSpecified
        {
            get { return this._bolItaliqueSpecified; }
            set { this._bolItaliqueSpecified = value; }
        }
        
        [XmlAttribute(AttributeName = "souligne")]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.@bool bolSouligne
        {
            get { return this._bolSouligne; }
            set { 
                    this._bolSouligne = value;
                    // Assigning a value raises bolSouligneSpecified so the souligne attribute is
                    // written.
                    this.bolSouligneSpecified = true;
                }
        }

        [XmlIgnore]
        public bool bolSouligneSpecified
        {
            get { return this._bolSouligneSpecified; }
            set { this._bolSouligneSpecified = value; }
        }

        [XmlAttribute(AttributeName = "interligne")]
        public ParagrapheInterligne Interligne
        {
            get { return this._Interligne; }
            set {
                    this._Interligne = value;
                    // Assigning a value raises InterligneSpecified so the interligne attribute is
                    // written.
                    this.InterligneSpecified = true;
                }
        }

        [XmlIgnore]
        public bool InterligneSpecified
        {
            get { return this._InterligneSpecified; }
            set { this._InterligneSpecified = value; }
        }

        [XmlAttribute(AttributeName = "alignement")]
        public ParagrapheAlignement Alignement
        {
            get { return this._Alignement; }
            set { 
                    this._Alignement = value;
                    // Assigning a value raises AlignementSpecified so the alignement attribute is
                    // written.
                    this.AlignementSpecified = true;
                }
        }

        [XmlIgnore]
        public bool AlignementSpecified
        {
            get { return this._AlignementSpecified; }
            set { this._AlignementSpecified = value; }
        }
        
        [XmlAttribute(AttributeName = "retrait-1ligne", DataType = "positiveInteger")]
        public String strRetrait1ligne
        {
            get { return this._Retrait1ligne.strValueForXml; }
            set { this._Retrait1ligne.strValue = value; }
        }

        [XmlAttribute(AttributeName = "interligne-avant", DataType = "positiveInteger")]
        public String strInterligneAvant
        {
            get { return this._Interligneavant.strValueForXml; }
            set { this._Interligneavant.strValue = value; }
        }

        [XmlAttribute(AttributeName = "interligne-apres", DataType = "positiveInteger")]
        public String strInterligneApres
        {
            get { return this._Interligneapres.strValueForXml; }
            set { this._Interligneapres.strValue = value; }
        }

		[XmlIgnore]
		public int i32ExceptionType
		{
			get { return this._i32ExceptionType; }
			set { this._i32ExceptionType = value; }
		}

        /// <summary>
        /// The checks run in a fixed order, and since &amp;= does not short-circuit, all of them
        /// run; child errors appear in the wrapper in that same order. The five enumeration
        /// attributes are not checked here.
        /// </summary>
        public bool IsValid(ref cExceptionBase pPresentationEx)
        {
            bool bResult = true;

            // Collects this style's errors under its own exception type.
            cExceptionBase eException = new cStyleTypeException(this.i32ExceptionType);

            bResult &= this._Niveau.IsValid(ref eException, StyleTypeLabel.NIVEAU);
            bResult &= this._Marge.IsValid(ref eException);
            bResult &= this._Police.IsValid(ref eException, StyleTypeLabel.POLICE);
            bResult &= this._Taille.IsValid(ref eException, StyleTypeLabel.TAILLE);
            bResult &= this._Interligneavant.IsValid(ref eException, StyleTypeLabel.INTERLIGNEAVT);
            bResult &= this._Interligneapres.IsValid(ref eException, StyleTypeLabel.INTERLIGNEAPRES);
            bResult &= this._Retrait1ligne.IsValid(ref eException, StyleTypeLabel.RETRAIT1LIGNE);

            // The wrapper is attached to the caller only when at least one check failed.
            if (!bResult) pPresentationEx.LstChildrenException.Add(eException);

            return bResult;
        }

		/// <summary>
		/// Label text passed to each holder's check so that its error names the field.
		/// </summary>
		private struct StyleTypeLabel
		{
			public const string	NIVEAU			= "Niveau style";
			public const string	POLICE			= "Police style";
			public const string TAILLE			= "Taille style";
			public const string	RETRAIT1LIGNE	= "Retrait 1 ligne";
			public const string	INTERLIGNEAVT	= "Interligne avant";
			public const string	INTERLIGNEAPRES	= "Interligne après";
			public const string ERROR			= "Une erreur s'est produite dans le(s) style(s):";
		}
	}
}
