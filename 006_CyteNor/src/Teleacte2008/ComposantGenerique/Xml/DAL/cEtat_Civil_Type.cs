/*
 * Models a person's civil status for XML: civility, first names, name, birth date, commune, TOPAD
 * commune code, department and country. Each field sits in a validating wrapper. Setters trim
 * their input, and the country falls back to FRANCE when empty. The TOPAD code and department are
 * written out only when the birth place is a fully coded French commune. IsValid runs every
 * wrapper plus letter and special-character rules, and checks the country against the persistence
 * layer's country table. It collects the errors in a child container that it attaches only on
 * failure. Equality, pre-signing truncation and static name checks complete the class.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime;
using System.Xml.Serialization;
using System.Text;
using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte2008.ComposantGenerique.Xml;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using System.Data;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [XmlType("Etat_Civil_Type", Namespace = "http://teleactes.real.not/v2008l")]
    [Serializable()]
    public class cEtat_Civil_Type
    {

        /// <summary>
        /// Default and comparison value for the birth country; the constructor and the country
        /// setter assign it, and the TOPAD check compares it case-insensitively.
        /// </summary>
        public const string PAYS_FRANCE = "FRANCE";
        /// <summary>
        /// La chaine de caractère correspondant au(x) caractère(s) refusé(s) dans le nom 
        /// 
        /// Pour plus d'informations le .
        /// "Pour le nom : l’espace, le tiret, les lettres et l’apostrophe 
        /// conformément au cadre normatif. Les autres caractères sont refusés.
        /// Pour le prénom et la commune de naissance : espace, tiret, point, 
        /// apostrophe, apostrophe inversé, étoile, chevron ouvert, chevron fermé, 
        /// parenthèses, backslash, virgule, slash, crochets, accent circonflexe, 
        /// rond souligné, pipe, antislash, point d’exclamation, guillemets, dièse, 
        /// dollar, pourcentage, esperluette, livre sterling, la majeure partie 
        /// des signes monétaires et caractères spéciaux sont refusés.
        /// </summary>
        private const string _CARACTERE_UNIQUE_REFUSE =
            (@"[" + "!\"#$'()*,-./:;<=>?\\[\\\\\\]^_{|}" + "£§¨°²µ~+%€ @&" + @"]");

        /// <summary>
        /// A one-character regex class of ASCII and accented Latin letters; Regex.IsMatch succeeds
        /// if any such letter appears anywhere, so "--" fails while "O-" passes.
        /// </summary>
        private const string _COMBINAISON_CARACTERES_SPECIAUX =
             (@"[" +
                 "a-zA-ZéèëêâàäáåãÁöôõøüûùïîÿýçñšÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸ" +
             @"]");
        [NonSerialized]
        private static List<string> _WordforbiddenAbreviations = null;

        /// <summary>
        /// Lazily built and shared by every instance; the live list is returned, so a caller that
        /// changes it changes later abbreviation checks everywhere.
        /// </summary>
        public static List<string> WordforbiddenAbreviations
        {
            get
            {
                if (_WordforbiddenAbreviations == null)
                {
                    _WordforbiddenAbreviations = new List<string>(new string[] { "ST", "JP" });
                }
                return _WordforbiddenAbreviations;
            }
        }

        [NonSerialized]
        private static List<string> _WordParticulesName = null;

        /// <summary>
        /// Each particle ends in a space or apostrophe, so "DE " matches only a separate word or
        /// the elided form, not "DEMARS"; list order decides which particle is reported first.
        /// </summary>
        public static List<string> WordParticulesName
        {
            get
            {
                if (_WordParticulesName == null)
                {
                    _WordParticulesName = new List<string>(new string[] { "DE ", "D'", "DU ", "DES " });
                }
                return _WordParticulesName;
            }
        }

        private struct EtatCivilLabel
        {
            public const string NOM = "Nom état civil";
            public const string DATENAISSANCE = "Date de naissance";
            public const string COMMUNENAISS = "Commune de naissance";
            public const string CODCOMMUNENAISSTOPAD = "Code commune naissance Topad";
            public const string DEPTNAISSANCE = "Département de naissance";
            public const string LIBPAYSNAISS = "Libellé du pays de naissance";
            public const string PRENOM = "Prénom";
            public const string PRENOM_RREQUIRED = "Au moins un prénom doit être spécifié.";
            public const string ERROR = "Une erreur est survenue dans l'état civil:";
        }

        #region attributes

        private int _i32ExceptionType;
        /// <summary>
        /// Created once and never replaced; LstPrenom hands out this same list and the XML setter
        /// refills it in place.
        /// </summary>
        private List<cPrenom_Etat_Civil_Type> _LstPrenom = new List<cPrenom_Etat_Civil_Type>();
        /// <summary>
        /// Used when the civilite attribute is absent from the XML.
        /// </summary>
        private Enum_Civilite _Civilite = Enum_Civilite.monsieur;
        private cStringMin_Max _Nom = new cStringMin_Max(1, 60, 1, true);
        private cDateNaissance _DateNaissance = new cDateNaissance(3, true);
        private cAutoTruncatedStringMin_Max _CommuneNaissance = new cAutoTruncatedStringMin_Max(1, 32, 4, true);
        private cStringBase _CodeCommuneNaissanceTopad = new cStringBase(1, 3, 7, false, string.Empty);
        private cStringSEMin_Max _DepartementNaissance = new cStringSEMin_Max(2, 3, 5);
        private cAutoTruncatedStringMin_Max _LibellePaysNaissance = new cAutoTruncatedStringMin_Max(1, 100, 6, true);
        #endregion

        #region Constructors
        public cEtat_Civil_Type()
        {
            // Goes through the property so the default is stored in the country wrapper just as a
            // deserialized value would be.
            strLibellePaysNaissance = PAYS_FRANCE;
        }
        #endregion
        #region properties
        #region général
        /// <summary>
        /// Liste des prénoms, éventuellement multiples ; cet élément doit impérativement être
        /// renseigné dans la version longue
        /// </summary>
        [XmlElement(ElementName = "prenom")]
        public cPrenom_Etat_Civil_Type[] PrenomForXml
        {
            get
            {
                // Returning null when the list is empty makes XmlSerializer write no prenom
                // element at all.
                if (_LstPrenom.Count > 0)
                {
                    return _LstPrenom.ToArray();
                }
                else
                    return null;
            }
            set
            {
                // The setter replaces the list contents, and a null array simply leaves it empty.
                _LstPrenom.Clear();
                if (value != null)
                {
                    _LstPrenom.AddRange(value);
                }
            }
        }

        [XmlIgnore]
        public List<cPrenom_Etat_Civil_Type> LstPrenom
        {
            get
            {
                return _LstPrenom;
            }
        }

        [XmlAttribute(AttributeName = "civilite")]
        public Enum_Civilite Civilite
        {
            get
            {
                return _Civilite;
            }
            set
            {
                _Civilite = value;
            }
        }

        /// <summary>
        /// Nom, cet élément doit impérativement être renseigné dans la version longue
        /// </summary>
        [XmlAttribute(AttributeName = "nom")]
        public string strNom
        {
            get
            {
                return this._Nom.strXmlValue;
            }
            set
            {
                // Null passes through untouched; other values are trimmed, so "  DUPONT " is
                // stored as "DUPONT".
                if (value == null)
                {
                    this._Nom.strValue = null;
                }
                else
                {
                    this._Nom.strValue = value.Trim();
                }
            }
        }

        [XmlAttribute(AttributeName = "date-naissance")]
        public string DateNaissanceForXml
        {
            get
            {
                return this._DateNaissance.strValueForXml;
            }
            set
            {
                if (value == null)
                {
                    this._DateNaissance.strValueForXml = null;
                }
                else
                {
                    this._DateNaissance.strValueForXml = value.Trim();
                }
            }
        }

        /// <summary>
        /// Date de naissance : la date de naissance est renseignée ici quelque soit sa précision
        /// </summary>
        [XmlIgnore]
        public cDateNaissance DateNaissance
        {
            get
            {
                return this._DateNaissance;
            }
        }

        [XmlAttribute(AttributeName = "commune-naissance")]
        public string strCommuneNaissance
        {
            get
            {
                // Commune and country use the wrapper's Value without trimming; the TOPAD check
                // and the country lookup read OriginalValue instead.
                return _CommuneNaissance.Value;
            }
            set
            {
                _CommuneNaissance.Value = value;
            }
        }

        /// <summary>
        /// Code à 3 chiffres de la commune de naissance conforme à la codification TOPAD
        /// </summary>
        [XmlAttribute(AttributeName = "code-commune-naissance-topad")]
        public string strCodeCommuneNaissanceTopad
        {
            get
            {
                // The stored code is kept, but the getter returns null unless the TOPAD check
                // passes, so XmlSerializer omits the attribute, e.g. for any foreign birth.
                if (_IsCommuneNaissanceDansTOPAD())
                {
                    return this._CodeCommuneNaissanceTopad.strXmlValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    this._CodeCommuneNaissanceTopad.strValue = null;
                }
                else
                {
                    this._CodeCommuneNaissanceTopad.strValue = value.Trim();
                }
            }
        }

        /// <summary>
        /// Département de naissance
        /// </summary>
        [XmlAttribute(AttributeName = "departement-naissance")]
        public string strDepartementNaissance
        {
            get
            {
                // Same rule as the TOPAD code: the department is emitted only together with a
                // valid TOPAD birth place.
                if (_IsCommuneNaissanceDansTOPAD())
                {
                    return _DepartementNaissance.strXmlValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    this._DepartementNaissance.strValue = null;
                }
                else
                {
                    this._DepartementNaissance.strValue = value.Trim();
                }
            }
        }

        /// <summary>
        /// Libellé du pays de naissance
        /// </summary>
        [XmlAttribute(AttributeName = "libelle-pays-naissance")]
        public string strLibellePaysNaissance
        {
            get
            {
                return _LibellePaysNaissance.Value;
            }
            set
            {
                // Null or "" become FRANCE; a value of only spaces is stored as given.
                if (string.IsNullOrEmpty(value))
                {
                    _LibellePaysNaissance.Value = PAYS_FRANCE;
                }
                else
                {
                    _LibellePaysNaissance.Value = value;
                }
            }
        }
        #endregion

        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }


        #endregion

        #region Méthodes
        /// <summary>
        /// True only when the original commune is non-empty, the country equals FRANCE ignoring
        /// case, and both the TOPAD code and department have XML values. For example, "France" with
        /// both set gives true, and "BELGIQUE" gives false whatever the codes.
        /// </summary>
        private bool _IsCommuneNaissanceDansTOPAD()
        {
            bool IsDANS_TOPAD = false;

            if (string.IsNullOrEmpty(_CommuneNaissance.OriginalValue))
                return IsDANS_TOPAD;

            if (string.Compare(strLibellePaysNaissance, cEtat_Civil_Type.PAYS_FRANCE, true) == 0)
            {
                if (string.IsNullOrEmpty(_CodeCommuneNaissanceTopad.strXmlValue))
                    return IsDANS_TOPAD;

                if (string.IsNullOrEmpty(_DepartementNaissance.strXmlValue))
                    return IsDANS_TOPAD;

                if (!string.IsNullOrEmpty(_CodeCommuneNaissanceTopad.strXmlValue) && 
                    !string.IsNullOrEmpty(_DepartementNaissance.strXmlValue))
                    return true;

            }

            return IsDANS_TOPAD;
        }

        /// <summary>
        /// Permet de vérifier la validité de l'état civil
        /// </summary>
        public bool IsValid(ref cExceptionBase pEtatCivilError, string pStrNomPersonne)
        {
            // Every check runs even after a failure, so the person gets the full list of errors in
            // one pass; each message is prefixed with pStrNomPersonne.
            bool bolReturn = true;
            cExceptionBase pEtatCivilTypeException = new cEtat_Civil_TypeException(i32ExceptionType);

            // No first name at all is reported as one informative error rather than per-name
            // errors.
            if (_LstPrenom.Count == 0)
            {
                pEtatCivilTypeException.LstChildrenException.Add(
                    new cPrenom_Etat_Civil_TypeException(
                        (int)cDAL_Base.EnumExceptionType.eInformative,
                        string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.PRENOM_RREQUIRED)));
                bolReturn = false;
            }
            else
            {
                foreach (cPrenom_Etat_Civil_Type Prenom in _LstPrenom)
                {
                    // Overwrites any earlier type on each first name, so its failures are always
                    // classed as informative.
                    Prenom.i32ExceptionType = (int)cDAL_Base.EnumExceptionType.eInformative;
                    bolReturn &= Prenom.IsValid(ref pEtatCivilTypeException, pStrNomPersonne);
                }
            }
            // Validation changes the object: an acute accent "´" in the name is written back as an
            // apostrophe, e.g. "D´ARC" becomes "D'ARC", and a null or empty name is stored as
            // empty for the wrapper to reject.
            _Nom.strValue = !string.IsNullOrEmpty(strNom) ? strNom.Replace("´", "'") : string.Empty; ;
            if (!_Nom.IsValid(ref pEtatCivilTypeException, string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.NOM)))
            {
                bolReturn = false;
            }
            else
            {
                // Runs only after the wrapper accepts the name; a name made only of symbols, such
                // as "--", is then rejected with the business-rule type.
                if (!Regex.IsMatch(strNom, _COMBINAISON_CARACTERES_SPECIAUX))
                {
                    pEtatCivilTypeException.LstChildrenException.Add(
                        new cStringBaseException(
                            (int)cDAL_Base.EnumExceptionType.eRagleGestion,
                            string.Format("{0} : Le nom doit contenir au moins un caractère alphabétique", pStrNomPersonne)));
                    bolReturn = false;
                }
            }
            bolReturn &= _DateNaissance.IsValid(ref pEtatCivilTypeException, string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.DATENAISSANCE));

            if (!_CommuneNaissance.IsValid(ref pEtatCivilTypeException, string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.COMMUNENAISS)))
            {
                bolReturn = false;
            }
            else
            {
                // A one-character commune from the refused set, such as "-", gets the specific
                // message. Any other commune with no letter, such as "12", gets the general one.
                // The doubled braces escape { and } for string.Format.
                if (strCommuneNaissance.Length == 1 && Regex.IsMatch(strCommuneNaissance, _CARACTERE_UNIQUE_REFUSE))
                {
                    pEtatCivilTypeException.LstChildrenException.Add(
                        new cStringBaseException(
                            4,
                            string.Format("{0} : La commune de naissance ne doit pas contenir seulement les caractères suivants : ! \" # $ ' ( ) * , - . / : ; < = > ? [ \\ ] ^ _ {{ | }} £ § ¨ ° ² µ ~ + % € @ &", pStrNomPersonne)));
                    bolReturn = false;
                }
                else if (!Regex.IsMatch(strCommuneNaissance, _COMBINAISON_CARACTERES_SPECIAUX))
                {
                    pEtatCivilTypeException.LstChildrenException.Add(
                        new cStringBaseException(
                            4,
                            string.Format("{0} : La commune de naissance doit contenir au moins un caractère alphabétique", pStrNomPersonne)));
                    bolReturn = false;
                }
            }


            // Code and department are validated whatever the country, even though the getters hide
            // them for a foreign birth.
            bolReturn &= _CodeCommuneNaissanceTopad.IsValid(ref pEtatCivilTypeException, string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.CODCOMMUNENAISSTOPAD));
            bolReturn &= _DepartementNaissance.IsValid(ref pEtatCivilTypeException, string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.DEPTNAISSANCE));

            if (!_LibellePaysNaissance.IsValid(ref pEtatCivilTypeException, string.Format("{0} : {1}", pStrNomPersonne, EtatCivilLabel.LIBPAYSNAISS)))
            {
                bolReturn = false;
            }
            else
            {
                DataRow[] pRow;
                // vérifie que le pays renseigné dans les données de l'acte est dans la base de donnée de TOPAD

                DataTable pTable = cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource.GetCountryList();
                if (pTable == null)
                    pRow = new DataRow[0];
                else
                    pRow = pTable.Select(string.Format("LIL1LI = '{0}'", _LibellePaysNaissance.OriginalValue.Replace("'", "''")));

                // No matching row rejects the country, and the message shows the original value
                // upper-cased.
                if (pRow.Length < 1)
                {
                    pEtatCivilTypeException.LstChildrenException.Add(
                        new cStringBaseException(
                            6,
                            string.Format("{0} : Le pays de naissance ({1}) est incorrect", pStrNomPersonne, _LibellePaysNaissance.OriginalValue.ToUpper())));
                    bolReturn = false;
                }
                else if (!Regex.IsMatch(strLibellePaysNaissance, _COMBINAISON_CARACTERES_SPECIAUX))
                {
                    pEtatCivilTypeException.LstChildrenException.Add(
                        new cStringBaseException(
                            6,
                            string.Format("{0} : Le pays de naissance doit contenir au moins un caractère alphabétique", pStrNomPersonne)));
                    bolReturn = false;
                }
            }


            // The container joins the caller's list only on failure, so a valid record adds
            // nothing.
            if (!bolReturn)
                pEtatCivilError.LstChildrenException.Add(pEtatCivilTypeException);

            return bolReturn;
        }

        /// <summary>
        /// An overload, not an override of object.Equals, so collections that call object.Equals or
        /// GetHashCode still use reference equality.
        /// </summary>
        public bool Equals(cEtat_Civil_Type pEtatCiv)
        {
            if (pEtatCiv == null)
                return false;

            // Name, commune and birth date are compared ignoring case; civility, TOPAD code,
            // department and country are not compared.
            bool bolReturn = string.Compare(pEtatCiv.strNom, strNom, true) == 0;
            bolReturn &= string.Compare(pEtatCiv.strCommuneNaissance, strCommuneNaissance, true) == 0;
            bolReturn &= string.Compare(pEtatCiv.DateNaissanceForXml, DateNaissanceForXml, true) == 0;

            StringBuilder pStr1 = new StringBuilder();
            StringBuilder pStr2 = new StringBuilder();

            // First names are joined in list order, each followed by a space, so order matters:
            // "JEAN PAUL " and "PAUL JEAN " differ.
            foreach (cPrenom_Etat_Civil_Type pPrenom in pEtatCiv.LstPrenom)
            {
                pStr1.Append(string.Format("{0} ", pPrenom.strPrenom));
            }

            foreach (cPrenom_Etat_Civil_Type pPrenom in LstPrenom)
            {
                pStr2.Append(string.Format("{0} ", pPrenom.strPrenom));
            }


            // The joined first-name strings are compared ignoring case as well.
            bolReturn &= string.Compare(pStr2.ToString(), pStr1.ToString(), true) == 0;

            return bolReturn;
        }

        /// <summary>
        /// Méthode ajoutée pour nettoyer des valeurs avant la signature de l'acte
        /// </summary>
        public void CleanBeforeSign()
        {
            // On va tronquer le pays à 30 caractéres pour insertion dans la colonne julesttenv
            if (_LibellePaysNaissance != null && _LibellePaysNaissance.Value.Length > 30)
            {
                // The truncated value is written back through the wrapper, e.g. a 35-character
                // label keeps its first 30; shorter values are untouched.
                _LibellePaysNaissance.Value = _LibellePaysNaissance.Value.Substring(0, 30);
            }
        }
        #endregion
        #region static
        /// <summary>
        /// The value is split on single spaces and each token upper-cased. The first token found in
        /// the abbreviation list is returned with its original casing: "Jean st Pierre" gives true
        /// and "st". Null or empty input gives false and "". Tokens keep their punctuation, so
        /// "ST." does not match.
        /// </summary>
        public static bool bolContainWordAbreviations(string pStrValue, out string pStrAbreviation)
        {
            bool bolReturn = false;
            pStrAbreviation = string.Empty;
            if (!string.IsNullOrEmpty(pStrValue))
            {
                string[] pStrValueArray = pStrValue.Split(' ');
                foreach (string strValue in pStrValueArray)
                {
                    if (cEtat_Civil_Type.WordforbiddenAbreviations.Contains(strValue.ToUpper()))
                    {
                        pStrAbreviation = strValue;
                        bolReturn = true;
                        break;
                    }
                }
            }
            return bolReturn;
        }

        /// <summary>
        /// Méthode de vérification de l'usage des particules dans le nom
        /// </summary>
        public static bool bolNameContainCorrectParticuleUsage(string pStrName, out string pStrParticule)
        {
            // A particle fails only when its last occurrence begins past index 1, i.e. not at the
            // start of the name. "DE LA TOUR" passes, while "MARTIN DE LA TOUR" fails with "DE ".
            // The match ignores case under the invariant culture.
            bool bolReturn = true;
            pStrParticule = string.Empty;
            if (!string.IsNullOrEmpty(pStrName.Trim()))
            {
                foreach (string strParticule in cEtat_Civil_Type.WordParticulesName)
                {
                    if (pStrName.LastIndexOf(strParticule, StringComparison.InvariantCultureIgnoreCase) > 1)
                    {
                        pStrParticule = strParticule;
                        bolReturn = false;
                        break;
                    }
                }
            }
            // Stays true when the trimmed name is empty or no particle occurs past the start.
            return bolReturn;
        }
        #endregion
    }
}
