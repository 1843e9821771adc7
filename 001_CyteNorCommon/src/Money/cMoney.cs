/*
 * Describes a currency for XML files, with each property mapped to a child element. The
 * parameterless constructor serves XmlSerializer, a six-argument constructor fills the code,
 * names, short name, sigle and conversion value, and a copy constructor duplicates every field.
 * ToString shows the full name followed by the code in parentheses.
 */
using System.Xml;
using System.Xml.Serialization;


namespace CyteNor.Common.Money
{
    /// <summary>
    /// Monnaie spécifique à Teleacte
    /// </summary>
    public class cMoney
    {
        #region Private fields
        private string  _strCode;
        private string  _strFullName;
        private string  _strFullNamePlurial;
        private string  _strCentName;
        private string  _strCentNamePlurial;
        private string  _strShortName;
        private string  _strSigle;
		/// <summary>
		/// Text of the counter-money element; like the cent names and the decimal flag, it is set
		/// only by the setters or the copy constructor.
		/// </summary>
		private string	_strCounterMoney;

        private decimal _decConversion;

		private bool _bolHasDecimal;
		#endregion Private fields

        #region Accessors

        [XmlElement(ElementName="code")]
        public string StrCode
        {
            get
            {
                return _strCode;
            }
            set
            {
                _strCode = value;
            }
        }

        [XmlElement(ElementName = "full-name")]
        public string StrFullName
        {
            get
            {
                return _strFullName;
            }
            set
            {
                _strFullName = value;
            }
        }

        /// <summary>
        /// Element names are what the XML files must contain, so changing an ElementName breaks
        /// reading existing files even if the property keeps its name.
        /// </summary>
        [XmlElement(ElementName = "full-name-plurial")]
        public string StrFullNamePlurial
        {
            get
            {
                return _strFullNamePlurial;
            }
            set
            {
                _strFullNamePlurial = value;
            }
        }

         [XmlElement(ElementName="short-name")]
        public string StrShortName
        {
            get
            {
                return _strShortName;
            }
            set
            {
                _strShortName = value;
            }
        }

        [XmlElement(ElementName="sigle")]
        public string StrSigle
        {
            get
            {
                return _strSigle;
            }
            set
            {
                _strSigle = value;
            }
        }

        /// <summary>
        /// XmlSerializer reads this with invariant rules, so the file must use a dot as the decimal
        /// separator whatever the machine culture.
        /// </summary>
        [XmlElement(ElementName = "conversion")]
        public decimal DecConversion
        {
            get
            {
                return _decConversion;
            }
            set
            {
                _decConversion = value;
            }
        }
        [XmlElement(ElementName = "cent-name")]
        public string StrCentName
        {
            get
            {
                return _strCentName;
            }
            set
            {
                _strCentName = value;
            }
        }

        [XmlElement(ElementName = "cent-name-plurial")]
        public string StrCentNamePlurial
        {
            get
            {
                return _strCentNamePlurial;
            }
            set
            {
                _strCentNamePlurial = value;
            }
        }

		/// <summary>
		/// The "decimal" element holds a boolean; XmlSerializer accepts true, false, 1 or 0.
		/// </summary>
		[XmlElement(ElementName = "decimal")]
		public bool BolHasDecimal
		{
			get
			{
				return _bolHasDecimal;
			}
			set
			{
				_bolHasDecimal = value;
			}
		}
        [XmlElement(ElementName = "counter-money")]
        public string StrCounterMoney
        {
            get
            {
                return _strCounterMoney;
            }
            set
            {
                _strCounterMoney = value;
            }
        }
        
        #endregion Accessors

        /// <summary>
        /// With full name "Euro" and code "EUR" this gives "Euro (EUR)"; a null field becomes empty
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", _strFullName, _strCode);
        }

        #region Methode de Serialization

        /// <summary>
        /// Required by XmlSerializer, which builds the object this way and then fills it through
        /// the setters.
        /// </summary>
        public cMoney()
        { }

        #endregion Methode de Serialization

        /// <summary>
        /// The cent names, counter money and decimal flag keep their defaults: null, null and
        /// false.
        /// </summary>
        public cMoney(string pStrCode, string pStrFullName, string pStrFullNamePlurial, string pStrShortName, string pStrSigle, decimal pDecConversion)
        {
            _strCode = pStrCode;
            _strFullName = pStrFullName;
            _strFullNamePlurial = pStrFullNamePlurial;
            _strShortName = pStrShortName;
            _strSigle = pStrSigle;
            _decConversion = pDecConversion;
        }

        #region Constructeurs

		/// <summary>
		/// constructeur par recopie
		/// </summary>
		/// <param name="pMoney"></param>
        public cMoney(cMoney pMoney)
        {
            // Copies all ten fields; strings are immutable, so later changes to either object do
            // not reach the other. A null pMoney throws NullReferenceException.
            _bolHasDecimal = pMoney._bolHasDecimal;
            _decConversion = pMoney._decConversion;
            _strCentName = pMoney._strCentName;
            _strCentNamePlurial = pMoney._strCentNamePlurial;
            _strCode = pMoney._strCode;
            _strCounterMoney = pMoney._strCounterMoney;
            _strFullName = pMoney._strFullName;
            _strFullNamePlurial = pMoney._strFullNamePlurial;
            _strShortName = pMoney._strShortName;
            _strSigle = pMoney._strSigle;

        }

        #endregion Constructeurs
    }
}
