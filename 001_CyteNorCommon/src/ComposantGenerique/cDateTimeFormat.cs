/*
 * Wraps a date so it can be written to and read from XML text and checked against an allowed
 * range. Constructors store the date, an exception type code, a required flag and an upper bound.
 * DateTime.MinValue means "no date" throughout. DateValueForXml converts between that state and
 * yyyy-MM-dd text. IsValid checks the value and, on failure, adds a child exception with a French
 * message to the caller's exception, creating that exception first if it is null.
 */
namespace CyteNor.Common.ComposantGenerique
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using CyteNor.Common.Exceptions;

    /// <summary>
    /// class spécifique a la date de l'evenement
    /// </summary>
    public class cDateTimeFormat
    {
        /// <summary>
        /// Exception type code given to every cDateTimeFormatException that IsValid creates.
        /// </summary>
        private int _I32ExceptionType;

        #region Constructeurs
        public cDateTimeFormat(System.DateTime pDateValue, int pIType) : this(pDateValue, pIType, false)
        {

        }
        #endregion
        #region Variables globales
        private DateTime _DateValue = DateTime.MinValue;
        /// <summary>
        /// The default bound is the moment the object is built, so a later date fails IsValid
        /// unless the four-argument constructor supplies another bound.
        /// </summary>
        private DateTime _DateMaxValue = DateTime.Now;
        private bool _bolIsDateRequired = false;
        #endregion
        #region Propriétés
        /// <summary>
        /// Propriété de serialisation de la date par defaut
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string DateValueForXml
        {
            set
            {
                DateTime dtt = DateTime.MinValue;
                // Text that does not parse exactly, such as null or dd/MM/yyyy layout, leaves
                // _DateValue unchanged instead of resetting it.
                if (DateTime.TryParseExact(value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out dtt))
                {
                    _DateValue = dtt;
                }
            }
            get
            {
                // An unset date returns null, so the text node is omitted, unless the date is
                // required; then the formatted MinValue is written.
                if (_DateValue == DateTime.MinValue)
                {
                    if (this._bolIsDateRequired)
                    {
                        return _DateValue.ToString("yyyy-MM-dd");
                    }
                    else
                        return null;
                }
                else
                    return _DateValue.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Date de l'evenement
        /// </summary>
        [XmlIgnore]
        public DateTime DateValue
        {
            get { return _DateValue; }
            set { _DateValue = value; }
        }
        #endregion
        #region Constructeurs
        public cDateTimeFormat(DateTime pDateValue, int pIType, bool pBolIsRequired)
        {
            this._I32ExceptionType = pIType;
            this._DateValue = pDateValue;
            this._bolIsDateRequired = pBolIsRequired;
        }
        public cDateTimeFormat(DateTime pDateValue, DateTime pDateMax, int pIType, bool pBolIsRequired)
            : this(pDateValue, pIType, pBolIsRequired)
        {
            _DateMaxValue = pDateMax;
        }
        #endregion
        #region Methodes
        /// <summary>
        /// Validation de la date par rapport a une valeur max
        /// </summary>
        /// <param name="pException"></param>
        /// <param name="pStrLabel"></param>
        /// <returns></returns>
        public bool IsValid(ref CyteNor.Common.Exceptions.cExceptionBase pException, string pStrLabel)
        {
            bool bolIsValid = true;
            cExceptionBase ebase = new CyteNor.Common.ComposantGenerique.Exceptions.cDateTimeFormatException(this._I32ExceptionType);
            // Fixed lower bound: a set date earlier than this fails with the range message, not
            // the missing-date one.
            DateTime dtmin = new DateTime(1801, 01, 01);

            // An unset date passes unless it is required.
            if (_DateValue != DateTime.MinValue)
                bolIsValid &= dtmin <= _DateValue && _DateValue <= _DateMaxValue;
            else
                if (this._bolIsDateRequired)
                {
                    bolIsValid = false;
                }

            if (!bolIsValid)
            {
                // MinValue can only fail here through the required flag, so it gets the "not
                // specified" message.
                if (_DateValue == DateTime.MinValue)
                {
                    ebase.strDescription = string.Format("Vous n'avez pas spécifié la {0}.", pStrLabel.ToLower());
                }
                else
                {
                    ebase.strDescription = string.Format("La {0} doit être comprise entre le {1} et le {2}.", pStrLabel.ToLower(), dtmin.ToString("dd/MM/yyyy"), _DateMaxValue.ToString("dd/MM/yyyy"));
                }

                // pException is passed by ref so a container created here reaches the caller; the
                // detailed ebase is always added as its child.
                if (pException == null)
                {
                    pException = new CyteNor.Common.ComposantGenerique.Exceptions.cDateTimeFormatException(_I32ExceptionType);
                }
                pException.LstChildrenException.Add(ebase);

            }

            return bolIsValid;
        }

        #endregion
    }
}
