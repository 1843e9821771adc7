/*
 * Holds one first name and its order number as XML attributes, each stored in a validating wrapper
 * that receives trimmed values. IsValid first runs the name wrapper's checks, then regex checks on
 * the name text, then the number check. It collects everything in a
 * cPrenom_Etat_Civil_TypeException, which it adds to the caller's exception only on failure.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable, XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Prenom_Etat_Civil_Type")]
    public class cPrenom_Etat_Civil_Type
    {
        #region struct de label
        /// <summary>
        /// Label localisable des propriétés
        /// </summary>
        private struct PrenomLabel
        {
            public const string NUMERO = "Ordre du prénom";
            public const string PRENOM = "Prénom";

            public const string ERROR = "Une erreur s'est glissée dans le(s) prénom(s):";
        }
        #endregion

        #region Constructeurs
        public cPrenom_Etat_Civil_Type()
        {
        }
        #endregion

        #region publiques
        /// <summary>
        /// A null value is stored as null, any other value is trimmed. The getter returns the
        /// wrapper's XML form.
        /// </summary>
        [XmlAttribute(AttributeName = "numero", DataType = "positiveInteger")]
        public string strNumero
        {
            get
            {
                return _Numero.strValueForXml;
            }
            set
            {
                if (value == null)
                {
                    _Numero.strValue = null;
                }
                else
                {
                    _Numero.strValue = value.Trim();
                }
            }
        }
        private cNumerique _Numero = new cNumerique(0, 10, 1, true, true);

        /// <summary>
        /// Same handling as strNumero: null stays null, anything else is trimmed before it reaches
        /// the wrapper.
        /// </summary>
        [XmlAttribute(AttributeName = "prenom")]
        public string strPrenom
        {
            get
            {
                return this._Prenom.strXmlValue;
            }
            set
            {
                if (value == null)
                {
                    _Prenom.strValue = null;
                }
                else
                {
                    _Prenom.strValue = value.Trim();
                }
            }
        }
        private cStringMin_Max _Prenom = new cStringMin_Max(1, 30, 2, true);
        #endregion

        #region Interface
        /// <summary>
        /// Passed to the exception created in IsValid, so the owner decides how this first name's
        /// errors are typed.
        /// </summary>
        [XmlIgnore]
        public int i32ExceptionType
        {
            get
            {
                return _i32ExceptionType;
            }
            set
            {
                _i32ExceptionType = value;
            }
        }
        private int _i32ExceptionType;

        /// <summary>
        /// A character class of ASCII and accented letters. IsMatch finds it anywhere in the text,
        /// so a name passes with a single such letter, for example "O'".
        /// </summary>
        private const string _COMBINAISON_CARACTERES_SPECIAUX = "[a-zA-ZéèëêâàäáåãÁöôõøüûùïîÿýçñšÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸ]";
        /// <summary>
        /// A set of punctuation and symbols, tested in IsValid only against a name of exactly one
        /// character.
        /// </summary>
        private const string _CARACTERE_UNIQUE_REFUSE = @"[!""#$'()*,-./:;<=>?\[\\\]^_{|}£§¨°²µ~+%€ @&]";

        /// <summary>
        /// The else-if chain runs the regex checks only after the wrapper accepts the name, and
        /// reports at most one name error. The order number is checked in every case.
        /// </summary>
        public bool IsValid(ref cExceptionBase pErrors, string pStrNomPersonne)
        {
            bool lIsValid = true;
            cExceptionBase lException = new cPrenom_Etat_Civil_TypeException(this.i32ExceptionType);

            // The label reads "<person> : Prénom", so the wrapper's message names both the person
            // and the field.
            if (!this._Prenom.IsValid(ref lException, string.Format("{0} : {1}", pStrNomPersonne, PrenomLabel.PRENOM)))
            {
                lIsValid = false;
            }
            else if (!Regex.IsMatch(this.strPrenom, _COMBINAISON_CARACTERES_SPECIAUX))
            {
                // Error code 2: the name has no letter from the allowed class.
                lException.LstChildrenException.Add(new cStringBaseException(2, string.Format("{0} : Le prénom doit contenir au moins un caractère alphabétique", pStrNomPersonne)));
                lIsValid = false;
            }
            else if (this.strPrenom.Length == 1 && Regex.IsMatch(this.strPrenom, _CARACTERE_UNIQUE_REFUSE))
            {
                lException.LstChildrenException.Add(new cStringBaseException(2, string.Format("{0} : Le prénom ne doit pas contenir seulement les caractères suivants : ! \" # $ ' ( ) * , - . / : ; < = > ? [ \\ ] ^ _ {{ | }} £ § ¨ ° ² µ ~ + % € @ &", pStrNomPersonne)));
                lIsValid = false;
            }

            // &= keeps an earlier name failure while still adding any number error.
            lIsValid &= _Numero.IsValid(ref lException, string.Format("{0} : {1}", pStrNomPersonne, PrenomLabel.NUMERO));

            // A valid first name leaves pErrors untouched.
            if (!lIsValid)
                pErrors.LstChildrenException.Add(lException);

            return lIsValid;
        }
        #endregion
    }
}
