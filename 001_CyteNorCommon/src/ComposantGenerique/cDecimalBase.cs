using System;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;
using System.Globalization;

namespace CyteNor.Common.ComposantGenerique
{
    /// <summary>
    /// Classe de base d'un DT DECIMAL
    /// </summary>
    public class cDecimalBase
    {

        /// <summary>
        /// This is the attribute type given to cDecimalBaseException when validation fails.
        /// </summary>
        private int _I32Type;
        /// <summary>
        /// Permet l'affectation directe d'une chaine en prenant en compte le type culturel francophone "," décimal
        /// </summary>
        [XmlText()]
        public string ValueForXml
        {
            get
            {
                // The format always has at least two decimals. An _iDecimalLength of 4 gives
                // "0.0000".
                string strValue = "0.00";
                if (_iDecimalLength > 2)
                {
                    for (int i = 2; i < _iDecimalLength; i++)
                    {
                        strValue += "0";
                    }
                }

                // Zero counts as unset. An optional value returns null, so the XML text is left
                // out. A required value returns "0.00".
                if (this._dValue == 0)
                {
                    if (this._bolIsValueRequired)
                    {
                        return this._dValue.ToString(strValue, new CultureInfo("en-us"));
                    }
                    else
                        return null;
                }
                else
                {
                    // Truncation cuts digits instead of rounding. With 2 decimals, 1.2399 gives
                    // "1.23", where the format below would give "1.24". A value with fewer
                    // decimals still falls through to the padded format.
                    if (this._bolTroncateValue)
                    {
                        string str = this._dValue.ToString(new CultureInfo("en-us"));
                        int decimalIndex = str.IndexOf('.');
                        if (decimalIndex != -1 && str.Length > decimalIndex + 1 + this._iDecimalLength)
                        {
                            return str.Substring(0, decimalIndex + this._iDecimalLength + 1);
                        }
                    }

                    return this._dValue.ToString(strValue, new CultureInfo("en-us"));
                }
            }
            set
            {
                decimal dvalue = 0;
                // US format is tried first, so "1.5" reads as 1.5 whatever the culture. After that
                // come the current culture, then the default parse. Text that none of them can
                // parse, including null, leaves the value unchanged.
                if( decimal.TryParse(value, NumberStyles.Float, new CultureInfo("en-us"), out dvalue) )
                {
                    this._dValue = dvalue; 
                }
                else if (decimal.TryParse(value, NumberStyles.Float, null, out dvalue))
                {
                    this._dValue = dvalue;
                }
                else if (decimal.TryParse(value, out dvalue))
                {
                    this._dValue = dvalue;
                }
            }
        }

        /// <summary>
        /// Assesseur de la valeur du DJ
        /// </summary>
        [XmlIgnore()]
        public decimal dValue
        {
            get { return this._dValue; }
            set { this._dValue = value; }
        }

        /// <summary>
        /// Constructeur de base
        /// </summary>
        /// <param name="iLength">Longueur maximum autorisée</param>
        /// <param name="I32Type">Type d'attribut</param>
        public cDecimalBase(int pILength, int pIType)
            : this(pILength, pIType, false)
        {
        }

        /// <summary>
        /// Constructeur de base
        /// </summary>
        /// <param name="iLength">Longueur maximum autorisée</param>
        /// <param name="piDecimalLength">Nombre de chiffres après la virgule</param>
        /// <param name="I32Type">Type d'attribut</param>
        public cDecimalBase(int pILength, int piDecimalLength, int pI32Type, bool pBolIsRequired)
            : this(pILength, pI32Type, pBolIsRequired)
        {
            // Fewer than 2 decimals is raised to 2, so the XML always has at least two decimals.
            if (piDecimalLength > 2)
            {
                _iDecimalLength = piDecimalLength;
            }
            else
            {
                _iDecimalLength = 2;  
            }
        }

        #region Variables membres
        /// <summary>
        /// correspond à la valeur du taux de conversion
        /// </summary>
        private decimal _dValue = 0;

        /// <summary>
        /// longueur maximum du DJ
        /// </summary>
        private int _Ilength = 1;

        /// <summary>
        /// Nombre de décimales retenue (par défaut 2).
        /// </summary>
        private int _iDecimalLength = 2;

        /// <summary>
        /// La valeur doit elle être renseignée avant validation
        /// </summary>
        private bool _bolIsValueRequired = false;
        private bool _bolTroncateValue = false;
        /// <summary>
        /// Indique si la valeur doit être troncatée ou non
        /// </summary>
        public bool _bolPropertyTroncateValue
        {
            get { return _bolTroncateValue; }
            set { _bolTroncateValue = value; }
        }
        #endregion
        //fin variables membres

        #region Constructeur et destructeur
        /// <summary>
        /// Constructeur de base (par défaut elle n'est pas obligatoire)
        /// </summary>
        /// <param name="iLength">Longueur maximum du taux de conversion</param>
        /// <param name="name">Nom du taux de conversion (pour affectation msg exception)</param>
        public cDecimalBase(int pILength, int pI32Type, bool pBolIsRequired)
        {
            this._I32Type = pI32Type;
            this._Ilength = pILength;
            this._bolIsValueRequired = pBolIsRequired;
            // This resets to 2. The constructor that takes a decimal length chains here first and
            // then overrides it.
            _iDecimalLength = 2;
        }

        /// <summary>
        /// Constructeur de base (Attention: bolValueIsRequired doit être renseigné sinon la valeur reste non requise)
        /// </summary>
        /// <param name="iLength">Longueur maximum du taux de conversion</param>
        /// <param name="name">Nom du taux de conversion (pour affectation msg exception)</param>
        /// <param name="bolValueIsRequired">La valeur doit elle être renseignée avant validation</param>
        public cDecimalBase(int pILength, int pI32Type, bool pBolIsRequired, bool pBolTroncateValue)
            : this(pILength, pI32Type, pBolIsRequired)
        {
            this._bolTroncateValue = pBolTroncateValue;
        }

        /// <summary>
        /// Constructeur de base
        /// </summary>
        /// <param name="iLength">Longueur maximum autorisée</param>
        /// <param name="piDecimalLength">Nombre de chiffres après la virgule</param>
        /// <param name="I32Type">Type d'attribut</param>
        /// <param name="bolValueIsRequired">La valeur doit elle être renseignée avant validation</param>
        public cDecimalBase(int pILength, int piDecimalLength, int pI32Type, bool pBolIsRequired, bool pBolTroncateValue)
            : this(pILength, piDecimalLength, pI32Type, pBolIsRequired)
        {
            this._bolTroncateValue = pBolTroncateValue;
        }
        #endregion
        //fin Constructeur et destructeur

        #region Surcharge d'opérateur
        /// <summary>
        /// Permet d'accéder à la valeur directement sans passer par l'assesseur
        /// </summary>
        /// <param name="decimal"></param>
        /// <returns></returns>
        public static implicit operator decimal(cDecimalBase pValue)
        {
            // A null instance converts to 0, which cannot be told apart from an unset value.
            if (pValue != null)
            {
                return pValue._dValue;
            }
            return 0;
        }
        #endregion
        //fin surcharge d'opérateur

        #region Méthodes privées
        #endregion
        //fin méthodes privées

        #region Méthodes publiques
        /// <summary>
        /// Permet de savoir si la le taux de conversion est correct
        /// </summary>
        /// <returns></returns>
        public bool IsValid(ref cExceptionBase pDecimalErrors, string pStrlabel)
        {
            bool bolIsValid = true;
            cExceptionBase cExce = new cDecimalBaseException(this._I32Type);
            
            StringBuilder strPattern = new StringBuilder();
            
            // For a length of 5 with 2 decimals, this builds ^([0-9]{1,5}\.[0-9]{2})$. Negative
            // values never match, and the number of decimals must be exact.
            strPattern.Append("^([0-9]{1,");
            strPattern.Append(_Ilength.ToString());
            strPattern.Append("}\\.[0-9]{");
            strPattern.Append(this._iDecimalLength.ToString());
            strPattern.Append("})$");

            Regex regEx = new Regex(strPattern.ToString());

            // An optional zero produces null XML, so it skips the check and counts as valid.
            if (!String.IsNullOrEmpty(ValueForXml))
            {
                if (!regEx.IsMatch(ValueForXml))
                {
                    cExce.strDescription = String.Format("La valeur '{0}' de l'attribut '{1}' doit être spécifiée avec au plus '{2}' chiffre(s) et '{3}' décimales.", ValueForXml, pStrlabel, this._Ilength.ToString(), this._iDecimalLength.ToString());
                    bolIsValid = false;
                }
            }
            
            if (!bolIsValid)
                pDecimalErrors.LstChildrenException.Add(cExce);
            return bolIsValid;
        }
        #endregion
        //fin méthodes publiques
    }
}
