using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Serialized under the teleactes namespace; each attribute getter returns the XML form held by
    /// a wrapper field, while each setter writes the raw value.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Reference_Cadastrale_Teleactes_Type")]
    public class cReference_Cadastrale_Teleactes_Type
    {

        #region xmlAttribute

        [XmlAttribute(AttributeName = "code-departement")]
        public string strCodeDepartement
        {
            get
            {
                return _CodeDepartement.strXmlValue;
            }
            set
            {
                _CodeDepartement.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "code-commune")]
        public string strCodeCommuneTopad
        {
            get
            {
                return _CodeCommune.strXmlValue;
            }
            set
            {
                _CodeCommune.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "commune")]
        public string strCommuneTopad
        {
            get
            {
                return _Commune.strXmlValue;
            }
            set
            {
                _Commune.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "quartier")]
        public string strQuartier
        {
            get
            {
                return _Quartier.strXmlValue;
            }
            set
            {
                _Quartier.strValue = value;
            }
        }

        /// <summary>
        /// The numeric fields go out through strValueForXml, while text fields use strXmlValue;
        /// keep the accessor matched to the wrapper type.
        /// </summary>
        [XmlAttribute(AttributeName = "prefixe", DataType = "nonNegativeInteger")]
        public string strPrefixe
        {
            get
            {
                return _Prefixe.strValueForXml;
            }
            set
            {
                _Prefixe.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "section")]
        public string strSection
        {
            get
            {
                return _Section.strXmlValue;
            }
            set
            {
                _Section.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "numero", DataType = "nonNegativeInteger")]
        public string strNumero
        {
            get
            {
                return _Numero.strValueForXml;
            }
            set
            {
                _Numero.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "contenance-ha", DataType = "nonNegativeInteger")]
        public string strContenanceHa
        {
            get
            {
                return _ContenanceHa.strValueForXml;
            }
            set
            {
                _ContenanceHa.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "contenance-ares", DataType = "nonNegativeInteger")]
        public string strContenanceAres
        {
            get
            {
                return _ContenanceAres.strValueForXml;
            }
            set
            {
                _ContenanceAres.strValue = value;
            }
        }

        [XmlAttribute(AttributeName = "contenance-ca", DataType = "nonNegativeInteger")]
        public string strContenanceCa
        {
            get
            {
                return _ContenanceCa.strValueForXml;
            }
            set
            {
                _ContenanceCa.strValue = value;
            }
        }

        #endregion

        #region xmlIgnore
        /// <summary>
        /// Propriété encapsulant le nom normalisé de la commune
        /// </summary>
        [XmlAttribute("libelle_commune_insee")]
        public string StrLibelleCommuneINSEE
        {
            get
            {
                // Null instead of an empty string makes the serializer leave the attribute out
                // rather than write it empty.
                if (string.IsNullOrEmpty(_strLibelleCommuneINSEE))
                {
                    //Pour etre xml conforme à 100%
                    return null;
                }
                else
                    return _strLibelleCommuneINSEE;
            }
            set
            {
                _strLibelleCommuneINSEE = value;
            }
        }

        /// <summary>
        /// Propriété encapsulant le code postal normalisé
        /// </summary>
        [XmlAttribute("code_postal_insee")]
        public string strCodePostal
        {
            get
            {
                if (string.IsNullOrEmpty(_strCodePostal))
                {
                    //Pour etre xml conforme à 100%
                    return null;
                }
                else
                    return _strCodePostal;
            }
            set
            {
                _strCodePostal = value;
            }
        }

        /// <summary>
        /// Encapsule le nom de la propriété "CodeBureauHypotheque" en fonction de son état défini ou non.
        /// </summary>
        [XmlAttribute("code_sages")]
        public string strCodeBureauHypotheque
        {
            get
            {
                if (!string.IsNullOrEmpty(_strCodeBureauHypotheque))
                {
                    return _strCodeBureauHypotheque;
                }

                //Pour etre xml conforme à 100%
                return null;
            }
            set
            {
                // Empty or null input is stored as an empty string, but the getter turns that back
                // into null so the attribute is not written.
                if (string.IsNullOrEmpty(value))
                {
                    _strCodeBureauHypotheque = string.Empty;
                }
                else
                {
                    _strCodeBureauHypotheque = value;
                }
            }
        }

        /// <summary>
        /// Propriété qui encapsule le nom du bureau des hypothèques correspondant au code sages récupéré 
        /// depuis la base Artemis
        /// </summary>
        [XmlIgnore]
        public string strNomBureauHypotheque
        {
            get
            {
                if (!string.IsNullOrEmpty(_strNomBureauHypotheque))
                {
                    return _strNomBureauHypotheque;
                }

                //Pour etre xml conforme à 100%
                return null;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strNomBureauHypotheque = string.Empty;
                }
                else
                {
                    _strNomBureauHypotheque = value;
                }
            }
        }


        /// <summary>
        /// Propriété encapsulant le code INSEE de la commune concaténant le code département et 
        /// le code commune
        /// </summary>
        [XmlIgnore]
        public string strCodeINSEE
        {
            // Plain concatenation of the raw values, for example department "75" and commune "056"
            // give "75056"; nothing pads or checks the lengths.
            get
            {
                // Le code INSEE de la commune correspond à la concaténation du code département et du code commune
                return string.Format("{0}{1}", _CodeDepartement.strValue, _CodeCommune.strValue);
            }
        }

        /// <summary>
        /// Détermine, pour le lot courant, si la référence cadastrale est dupliquée dans tout le dossier
        /// </summary>
        [XmlIgnore]
        public bool BolIsRefCadDouble
        {
            get { return _bolIsRefCadDouble; }
            set { _bolIsRefCadDouble = value; }
        }

        /// <summary>
        /// Détermine, pour le lot courant, si la base Artemis a retourné plusieurs nom correspondant aux différents code sages, 
        /// le résultat est alors ambigue
        /// </summary>
        private bool _bolPbSagesCode = false;

        /// <summary>
        /// Détermine, pour le lot courant, si la base Artemis a retourné plusieurs nom correspondant aux différents code sages, 
        /// le résultat est alors ambigue
        /// </summary>
        [XmlIgnore]
        public bool BolPbSagesCode
        {
            get { return _bolPbSagesCode; }
            set { _bolPbSagesCode = value; }
        }
        #endregion
        /// <summary>
        /// Nom officiel de la commune de la majic
        /// </summary>
        private string _strLibelleCommuneTOPAD = string.Empty;

        /// <summary>
        /// Déclaration de la variable stockant le nom normalisé de la commune depuis la base ORAPRE
        /// </summary>
        private string _strLibelleCommuneINSEE = null;

        /// <summary>
        /// Permet de stockage du code du bureau d'hypothèque correspondant au lot considéré
        /// </summary>
        private string _strCodeBureauHypotheque = string.Empty;

        /// <summary>
        /// Permet de stocker le nom du bureau des hypothèques récupéré depuis Artemis, correspondant au code passé en paramètre
        /// </summary>
        private string _strNomBureauHypotheque = string.Empty;

        /// <summary>
        /// Ne peut stocker que des code postaux valides
        /// </summary>
        private string _strCodePostal = null;

        /// <summary>
        /// Déclaration de la variable qui determine, pour le lot courant, si la référence cadastrale est dupliquée dans tout le dossier
        /// </summary>
        private bool _bolIsRefCadDouble = false;

        /// <summary>
        /// Déclaration du code département
        /// </summary>
        private cStringMin_Max _CodeDepartement = new cStringMin_Max(2, 3, 1, true);

        /// <summary>
        /// Déclaration du code commune
        /// </summary>
        // Code commune représente une chaine de longueur 3
        private cStringBase _CodeCommune = new cStringBase(1, 3, 2, true, string.Empty);

        /// <summary>
        /// Commune
        /// </summary>
        private cStringBase _Commune = new cStringBase(1, 32, 3, true, ReferencesCadastralesLabel.REGEXFORMAT_COMMUNE);

        /// <summary>
        /// permet de definir le quartier
        /// </summary>
        // La longueur min du quartier cadastral est 1
        private cStringMin_Max _Quartier = new cStringMin_Max(1, 32, 4);

        /// <summary>
        /// Prefixe and Numero use the three-argument cNumerique form while the contenance fields
        /// use four; the first argument lines up with the error index on the other fields.
        /// </summary>
        private cNumerique _Prefixe = new cNumerique(3, 5, false);

        private cStringSEMin_Max _Section = new cStringSEMin_Max(1, 2, 6, true);

        private cNumerique _Numero = new cNumerique(4, 7, true);

        /// <summary>
        /// Déclaration du cadastre définissant la contenace Ha
        /// </summary>
        private cNumerique _ContenanceHa = new cNumerique(1, 7, 8, false);

        /// <summary>
        /// Déclaration du cadastre définissant la contenance des Ares
        /// </summary>
        private cNumerique _ContenanceAres = new cNumerique(1, 2, 9, false);

        /// <summary>
        /// Déclaration du cadastre définissant la contenance des Ca
        /// </summary>
        private cNumerique _ContenanceCa = new cNumerique(1, 2, 10, false);

        public cReference_Cadastrale_Teleactes_Type()
        {
        }

        /// <summary>
        /// Renseigne l'exception de type du lot.
        /// </summary>
        private int _i32ExceptionType;
        /// <summary>
        /// Le type d'exception renvoyé en cas d'erreur
        /// </summary>
        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }


        /// <summary>
        /// Constituants XSD de la ref cadastrale
        /// </summary>
        private struct ReferencesCadastralesLabel
        {
            public const string REGEXFORMAT_COMMUNE = "^([A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µéèçàùâêîôûäëïöü]+" +
                                                   "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µéèçàùâêîôûäëïöü]*)$";

            public const string REGEXFORMAT_SECTION = @"^[A-Za-z]*$";

            public const string CODEDEPT = "Code département commune contenu dans le cadastre";

            public const string CODCOMMUNE = "Code commune contenu dans le cadastre";

            public const string COMMUNE = "Nom de la commune contenu dans le cadastre";

            public const string QUARTIER = "Quartier cadastre";

            public const string PREFIXE = "Préfixe cadastre";

            public const string SECTION = "La section cadastre n'est pas valide";

            public const string NUMERO = "Numéro cadastre";

            public const string HA = "Contenace HA cadastre";

            public const string ARES = "Contenace Ares cadastre";

            public const string CA = "Contenance Ca cadastre";

            public const string CODE_POSTAL = "Le code postal ne correspond pas avec la commune renseignée.";

            public const string CODEDEPT_NON_VALIDE = "Cadastre : département de la commune non référencé";

            public const string COD_COMMUNE_NON_VALIDE = "Cadastre : code commune non référencé";

            public const string ERROR = "Une erreur s'est glissée dans le(s) cadastre(s):";
        }

        /// <summary>
        /// Permet de valider une ref cadastrale
        /// </summary>
        /// <param name="pException">Le rapport d'erreur</param>
        /// <returns>true si ok</returns>
        public bool IsValid(ref cExceptionBase pException)
        {
            bool bolIsValid = true;

            cExceptionBase _exceptionChildren = new cReference_Cadastrale_Teleactes_TypeException((int)cReference_Cadastrale_Teleactes_TypeException.ReferenceCadastraleTeleacteChildrenException.NonDefinie,
                                                                                                   this);

            // Uses &= rather than && so that every field still runs and every error is added to
            // the report, not just the first one.
            bolIsValid &= _CodeDepartement.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.CODEDEPT);


            bolIsValid &= _CodeCommune.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.CODCOMMUNE);


            bolIsValid &= _Commune.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.COMMUNE);



            bolIsValid &= _Quartier.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.QUARTIER);

            

            bolIsValid &= _Prefixe.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.PREFIXE);

            bolIsValid &= _Section.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.SECTION);
            // Checked apart from the Section wrapper: the section must be letters only, and an
            // empty value also matches this pattern.
            if (!System.Text.RegularExpressions.Regex.IsMatch(_Section.strXmlValue, ReferencesCadastralesLabel.REGEXFORMAT_SECTION))
            {
                _exceptionChildren.LstChildrenException.Add(
                                            new cStringBaseException(
                                                         (int)cStringBaseException.StringBaseExceptionChildren.MaskError,
                                                         ReferencesCadastralesLabel.SECTION)
                                                         );
                bolIsValid = false;
            }

            bolIsValid &= _Numero.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.NUMERO);

            bolIsValid &= _ContenanceHa.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.HA);

            bolIsValid &= _ContenanceAres.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.ARES);

            bolIsValid &= _ContenanceCa.IsValid(ref _exceptionChildren, ReferencesCadastralesLabel.CA);

            // The child report is attached only on failure, so a valid reference leaves pException
            // unchanged.
            if (!bolIsValid)
                pException.LstChildrenException.Add(_exceptionChildren);
            return bolIsValid;

        }

        /// <summary>
        /// Permet de vérifier la cohérence des codes sages (en comparant avec le code sages renvoyé par Artemis)
        /// </summary>
        public bool IsCodeSagesValid(ref string pStrFirstCodeCH)
        {
            // The first call with an empty pStrFirstCodeCH stores this lot's code and always
            // returns true; later calls compare against it, ignoring case.
            bool bolIsValid = true;

            //Le code sages à comparer
            string strCodeComparateur = string.Empty;
            if (!string.IsNullOrEmpty(_strCodeBureauHypotheque))
            {
                strCodeComparateur = _strCodeBureauHypotheque;
            }

            // On initialise le code sages du premier lot de la ref cad
            if (string.IsNullOrEmpty(pStrFirstCodeCH))
            {
                // Both branches store the same value here, since strCodeComparateur already equals
                // _strCodeBureauHypotheque or is empty.
                if (!string.IsNullOrEmpty(_strCodeBureauHypotheque))
                {
                    pStrFirstCodeCH = _strCodeBureauHypotheque;
                }
                else
                {
                    pStrFirstCodeCH = strCodeComparateur;
                }
            }
            else
            {
                // If the first lot had no code, pStrFirstCodeCH stays empty, and the next lot that
                // has one stores its code instead of being compared.
                bolIsValid &= string.Compare(pStrFirstCodeCH, strCodeComparateur, true) == 0;
            }

            // L'idée est de stocker la premire valeur retournée dans le variable pStrFirstCodeCH et de la comparer 
            return bolIsValid;
        }


        /// <summary>
        /// Permet d'obtenir la référence cadastrale au format texte.
        /// </summary>
        /// <param name="pStrSeparateur">Le séparateur qu'il faut utiliser pour séparer les élémets du cadastre.</param>
        public string GetID(string pStrSeparateur)
        {
            // Separators are always written even when a part is empty, so with "-" and only the
            // INSEE code "75056" set, the result is "75056---"; the fields stay in fixed
            // positions.
            StringBuilder StrRefCad = new StringBuilder();
            if (!string.IsNullOrEmpty(strCodeINSEE))
            {
                StrRefCad.Append(strCodeINSEE);
            }

            StrRefCad.Append(pStrSeparateur);

            if (!string.IsNullOrEmpty(strPrefixe))
            {
                StrRefCad.Append(strPrefixe);
            }

            StrRefCad.Append(pStrSeparateur);

            if (!string.IsNullOrEmpty(strSection))
            {
                StrRefCad.Append(strSection);
            }

            StrRefCad.Append(pStrSeparateur);

            if (!string.IsNullOrEmpty(strNumero))
            {
                StrRefCad.Append(strNumero);
            }

            return StrRefCad.ToString();
        }

        /// <summary>
        /// Permet d'obtenir la référence cadastrale au format texte non préfixée
        /// </summary>
        /// <param name="pStrSeparateur">Le séparateur qu'il faut utiliser pour séparer les élémets du cadastre.</param>
        public string GetIDNoPrefixe(string pStrSeparateur)
        {
            // Same layout as GetID without the prefix part: INSEE, section and number, for example
            // "75056-AB-12".
            StringBuilder StrRefCad = new StringBuilder();
            if (!string.IsNullOrEmpty(strCodeINSEE))
            {
                StrRefCad.Append(strCodeINSEE);
            }

            StrRefCad.Append(pStrSeparateur);

            if (!string.IsNullOrEmpty(strSection))
            {
                StrRefCad.Append(strSection);
            }

            StrRefCad.Append(pStrSeparateur);

            if (!string.IsNullOrEmpty(strNumero))
            {
                StrRefCad.Append(strNumero);
            }

            return StrRefCad.ToString();
        }

        /// <summary>
        /// Permet de nettoyer les propriété xmlIgnore avant la signature
        /// </summary>
        public void CleanBeforeSign()
        {
            // On reinitialise le stockage du code sages
            _strCodeBureauHypotheque = null;
            // Clears the INSEE values and the code sages so these attributes, which the getters
            // then return as null, are left out of the signed XML.
            _strCodePostal = null;
            _strLibelleCommuneINSEE = null;

        }

        /// <summary>
        /// Permet de comparer la référence cadastrale courante avec le paramètre.
        /// </summary>
        /// <param name="obj">
        /// Le paramètre sous forme d'un objet.
        /// </param>
        /// <returns>
        /// Renvoi vrai si la référence cadastrale considérée contient les mêmes valeurs que la référence passée en paramètre, faux sinon.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Two references are equal only when all of the listed fields match; the postal code
            // and INSEE label take part even though signing clears them.
            bool bolIsEquals = false;
            cReference_Cadastrale_Teleactes_Type StRef_Cad = obj as cReference_Cadastrale_Teleactes_Type;
            if (StRef_Cad != null)
            {
                bolIsEquals = (StRef_Cad.strCodeINSEE == strCodeINSEE);
                bolIsEquals &= (StRef_Cad.strCodePostal == strCodePostal);
                bolIsEquals &= (StRef_Cad.strCommuneTopad == strCommuneTopad);
                bolIsEquals &= (StRef_Cad.strCodeDepartement == strCodeDepartement);
                bolIsEquals &= (StRef_Cad.StrLibelleCommuneINSEE == StrLibelleCommuneINSEE);
                bolIsEquals &= (StRef_Cad.strCommuneTopad == strCommuneTopad);
                bolIsEquals &= (StRef_Cad.strPrefixe == strPrefixe);
                bolIsEquals &= (StRef_Cad.strSection == strSection);
                bolIsEquals &= (StRef_Cad.strNumero == strNumero);
            }
            return bolIsEquals;
        }

        /// <summary>
        /// Permet de récupérer la représentation en nombre entier de la référence cadastrale.
        /// </summary>
        public override int GetHashCode()
        {
            // Built from fields that Equals compares, so equal references share the same hash.
            return GetID("|").GetHashCode();
        }
    }

    /// <summary>
    /// The error report for one cadastral reference, keeping the lot it came from in LotLinked.
    /// </summary>
    public class cReference_Cadastrale_Teleactes_TypeException : cExceptionBase
    {

        #region Enumérations internes

        /// <summary>
        /// The numbers match the error indexes passed to the field wrappers in
        /// cReference_Cadastrale_Teleactes_Type, so a value must not change without them.
        /// </summary>
        public enum ReferenceCadastraleTeleacteChildrenException
        {
            NonDefinie = 0,
            CodeDepartement = 1,
            CodeCommune = 2,
            Commune = 3,
            Quartier = 4,
            Prefixe = 5,
            Section = 6,
            Numero = 7,
            ContenaceHa = 8,
            ContenanceAres = 9,
            ContenaceCa = 10,
            CodeSagesIncorrect = 11,
            CodeSagesNonDefini = 12,
        }


        #endregion

        /// <summary>
        /// Le lot concerné par l'exception
        /// </summary>
        private cReference_Cadastrale_Teleactes_Type _LotLinked;

        [XmlIgnore]
        public cReference_Cadastrale_Teleactes_Type LotLinked
        {
            get { return _LotLinked; }
        }

        public cReference_Cadastrale_Teleactes_TypeException(int pIType, cReference_Cadastrale_Teleactes_Type pLotLinked)
            : base(pIType)
        {
            _LotLinked = pLotLinked;
        }

        public cReference_Cadastrale_Teleactes_TypeException(int pItype, string pStrValuesRequired)
            : base(pItype, pStrValuesRequired)
        {
        }
    }
}
