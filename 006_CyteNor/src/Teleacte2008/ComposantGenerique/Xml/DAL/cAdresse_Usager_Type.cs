/*
 * Holds a user's contact address as XML attributes, with each text kept in a validator whose
 * strValue receives assignments and whose strXmlValue is serialized. IsValid runs every field
 * check against one fresh exception and attaches it to the caller's exception only when a check
 * fails. The lieu-dit goes through ValidateLieuDit, which trims it and blanks its XML form when it
 * is invalid. The property getter calls that same method, so reading the property, as
 * serialization does, has these side effects.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName="Adresse_Usager_Type")]
    public class cAdresse_Usager_Type
    {        
        struct AdresseUsagerLabel
        {
            public const string RESIDENCE = "Résidence bâtiment";
            public const string NUMLIBELLE = "Numéro libellé";
            public const string LIEUDIT = "Lieu-dit";
            public const string CP = "Code postale";
            public const string COMMUNE = "Commune";
            public const string LIEURESIDENCE = "Lieu résidence";
            public const string TELEPHONE = "Téléphone";
            public const string FAX = "FAX";
            public const string MAIL = "Mail";

            public const string ERROR = "Une erreur s'est produite dans l'adresse de l'usager:";
        }

        private int _i32ExceptionType = 0;

		private cStringMin_Max _Residencebatiment = new cStringMin_Max(1, 32, 1, false, false);
		private cStringMin_Max _Numerolibelle = new cStringMin_Max(1, 32, 2, false, false);
		private cStringMin_Max _Lieudit = new cStringMin_Max(1, 32, 3, false, false);
		private cStringMin_Max _Codepostal = new cStringMin_Max(1, 5, 4, true);
		private cStringMin_Max _Commune = new cStringMin_Max(1, 26, 5, true, false);
		private cStringMin_Max _LieuResidence = new cStringMin_Max(1, 32, 6, false, false);
		private cStringBase _Telephone = new cStringBase(10, 10, 7, false, string.Empty);
		private cStringBase _Fax = new cStringBase(10, 10, 8, false, string.Empty);
		/// <summary>
		/// A plain bool with no validator, written as info-mel and false by default.
		/// </summary>
		private bool _Infomel = false;
		private cStringMin_Max _Mel = new cStringMin_Max(1, 100, 10, false, false);

        /// <summary>
        /// facultatif (Renseigné uniquement dans le cas d'une addresse sur deux lignes : (RESIDENCE + NUMERO LIBELLE).
        /// </summary>
        [XmlAttribute(AttributeName="residence-batiment")]
		public string strResidencebatiment
		{
			get { return _Residencebatiment.strXmlValue; }
			set 
			{
				_Residencebatiment.strValue = value; 
			}
		}

        /// <summary>
        /// Obligatoire.
        /// </summary>
        [XmlAttribute(AttributeName = "numero-libelle")]
        public string strNumerolibelle
        {
            get { return _Numerolibelle.strXmlValue; }
            set 
            {
                _Numerolibelle.strValue = value;
            }
        }

        /// <summary>
        /// facultatif
        /// </summary>
        [XmlAttribute(AttributeName = "lieu-dit")]
        public string strLieudit
        {
            // Each read trims the stored value and may blank its XML form. Errors go into a local
            // exception that is then dropped, so a failure here shows only as an empty attribute.
            get
            {
                cExceptionBase pOutException= new cAdresse_Usager_TypeException(i32ExceptionType);
                ValidateLieuDit(ref pOutException);
                return _Lieudit.strXmlValue;
            }
            set 
            {
                _Lieudit.strValue = value;  
            }
        }

        /// <summary>
        /// Obligatoire. SOUS-FORMAT[5 - caractères A-Z, espaces, chiffres et CEDEX]
        /// </summary>
        [XmlAttribute(AttributeName="code-postal")]
		public string strCodepostal
		{
			get { return _Codepostal.strXmlValue; }
			set
			{
				_Codepostal.strValue = value;
			}
		}

        /// <summary>
        /// Obligatoire. Format alphanumérique. Liste des communes disponibles dans le lexique.
        /// </summary>
        [XmlAttribute(AttributeName="commune")]
		public string strCommune
		{
			get { return _Commune.strXmlValue; }
			set 
			{
				_Commune.strValue = value; 
			}
		}

        /// <summary>
        /// Facultatif
        /// </summary>
        [XmlAttribute(AttributeName="lieu-residence")]
		public string strLieuResidence
		{
			get { return _LieuResidence.strXmlValue; }
			set 
			{
				_LieuResidence.strValue = value;				
			}
		}

        /// <summary>
        /// Renseigné lorsque le répondant est une APP.
        /// </summary>
        [XmlAttribute(AttributeName = "telephone")]
        public string strTelephone
        {
            get { return _Telephone.strXmlValue; }
            set 
            { 
                _Telephone.strValue = value;    
            }
        }

        /// <summary>
        /// Facultatif
        /// </summary>
        [XmlAttribute(AttributeName = "fax")]
        public string strFax
        {
            get { return _Fax.strXmlValue; }
            set 
            { 
                _Fax.strValue = value;   
            }
        }

        /// <summary>
        /// Facultatif
        /// </summary>
        [XmlAttribute(AttributeName = "info-mel")]
        public bool Infomel
        {
            get { return _Infomel; }
            set 
            { 
                _Infomel = value;                
            }
        }

        /// <summary>
        /// Facultatif. Format email.
        /// </summary>
        [XmlAttribute(AttributeName="mel")]
		public string strMel
		{
			get { return _Mel.strXmlValue; }
			set 
			{
				_Mel.strValue = value;				
			}
		}
        
        /// <summary>
        /// The code given to each cAdresse_Usager_TypeException built here, both by IsValid and by
        /// the lieu-dit getter.
        /// </summary>
        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        /// <summary>
        /// &amp;= keeps every check running, so all errors land in pAdresseUsagerEx; pExceptions
        /// must be non-null if any check fails. The lieu-dit is trimmed again here, and postal code
        /// and commune are checked last.
        /// </summary>
        public bool IsValid(ref cExceptionBase pExceptions)
        {
            bool bolRes = true;
            cExceptionBase pAdresseUsagerEx = new cAdresse_Usager_TypeException(i32ExceptionType);

			bolRes &= _Residencebatiment.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.RESIDENCE);
			bolRes &= _Numerolibelle.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.NUMLIBELLE);
            bolRes &= ValidateLieuDit(ref pAdresseUsagerEx);
			bolRes &= _LieuResidence.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.LIEURESIDENCE);
            bolRes &= _Telephone.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.TELEPHONE);
            bolRes &= _Fax.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.FAX);
			bolRes &= _Mel.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.MAIL);
			bolRes &= _Codepostal.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.CP);
			bolRes &= _Commune.IsValid(ref pAdresseUsagerEx, AdresseUsagerLabel.COMMUNE);

            if (!bolRes)
                pExceptions.LstChildrenException.Add(pAdresseUsagerEx);

            return bolRes;            
        }

        /// <summary>
        /// Null or empty becomes an empty string and anything else is trimmed, so "  Le Moulin " is
        /// stored as "Le Moulin" before the length check. On failure the XML form is set to empty,
        /// so the attribute is written empty instead of with the rejected text, and the return
        /// value carries the check result.
        /// </summary>
        private bool ValidateLieuDit(ref cExceptionBase AdresseUsEx)
		{
			// Le lieu-dit d'un usager reste saisissable : il est seulement nettoyé de ses espaces.
			_Lieudit.strValue = !string.IsNullOrEmpty(_Lieudit.strValue) ? _Lieudit.strValue.Trim() : string.Empty;
            bool b = _Lieudit.IsValid(ref AdresseUsEx, AdresseUsagerLabel.LIEUDIT);
            if (!b) _Lieudit.strXmlValue = string.Empty;
			return b;
        }
    }
}
