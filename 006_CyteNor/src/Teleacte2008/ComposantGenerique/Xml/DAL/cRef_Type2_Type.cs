/*
 * A type 2 publication reference: publication date, volume and number, plus a label shown in error
 * messages. IsValid checks the three fields independently and records coded messages (1 to 3) in
 * lRefType2Error, attaching it to the caller only when at least one was added. Wrapper messages go
 * into a separate lException that is not passed on.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable, XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Ref_Type2_Type")]
    public class cRef_Type2_Type
    {
        #region struct de label
        /// <summary>
        /// Label localisable des propriétés
        /// </summary>
        private struct RefType2Label
        {
            public const string DATE = "Date de publication";
            public const string VOLUME = "(Références de publicité des effets relatifs) Volume";
            public const string NUMERO = "Numéro des volume";

            public const string ERROR = "Il y a des erreurs dans les références de formalitées (RefType2)";
        }
        #endregion
        #region Constructeurs
        /// <summary>
        /// Chains with an empty label, so messages then show "()".
        /// </summary>
        private cRef_Type2_Type()
            : this(string.Empty)
        {

        }

        public cRef_Type2_Type(string pStrLibelle)
        {
            this._strLibelle = pStrLibelle;
        }
        #endregion

        #region publiques
        /// <summary>
        /// Reads and writes the wrapper's DateValue and is serialized as an xs:date element.
        /// </summary>
        [XmlElement(ElementName = "date", DataType = "date", Order = 0)]
        public System.DateTime Date
        {
            get
            {
                return _Date.DateValue;
            }
            set
            {
                _Date.DateValue = value;
            }
        }

        /// <summary>
        /// Exposes the date wrapper itself, not only its DateTime value.
        /// </summary>
        [XmlIgnore()]
        public cDateTimeFormat DateFormat
        {
            get 
            {
                return this._Date;
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue, which IsValid treats as "no date".
        /// </summary>
        private cDateTimeFormat _Date = new cDateTimeFormat(DateTime.MinValue, 1, true);

        [XmlElement(ElementName = "volume", Order = 1, DataType = "nonNegativeInteger")]
        public string strVolume
        {
            get
            {
                return _Volume.strValueForXml;
            }
            // The volume is stored as given, untrimmed, and serialized as a non-negative integer
            // element.
            set
            {
                _Volume.strValue = value;
            }
        }
        private cNumerique _Volume = new cNumerique(1, 5, 2, true);

        [XmlElement(ElementName = "numero", Order = 2, DataType = "nonNegativeInteger")]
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
        private cNumerique _Numero = new cNumerique(1, 5, 3, true);
        #endregion

        #region Interface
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
        private string _strLibelle;

        /// <summary>
        /// Returns true only when no coded message was added. Otherwise it attaches lRefType2Error
        /// to pException.
        /// </summary>
        public bool IsValid(ref cExceptionBase pException)
        {
            cExceptionBase lRefType2Error = new cRef_Type2_TypeException(this.i32ExceptionType);
            cExceptionBase lException = new cRef_Type2_TypeException(this.i32ExceptionType);	// Cette variable servira aux appels de validation des propriétés

            // An unset date (MinValue) or one the wrapper rejects gives code 1.
            if (this._Date.DateValue == DateTime.MinValue || !this._Date.IsValid(ref lException, RefType2Label.DATE))
            {
                lRefType2Error.LstChildrenException.Add(new cStringBaseException(1, string.Format("La date de publication n'est pas valide ({0}).", this._strLibelle)));
            }

            // An empty volume or one the wrapper rejects gives code 2.
            if (string.IsNullOrEmpty(this._Volume.strValue) || !this._Volume.IsValid(ref lException, RefType2Label.VOLUME))
            {
                lRefType2Error.LstChildrenException.Add(new cStringBaseException(2, string.Format("Le volume de publication n'est pas valide ({0}).", this._strLibelle)));
            }

            // An empty number or one the wrapper rejects gives code 3. Otherwise a parsed value of
            // zero also gives code 3, so "0" and "000" fail while "12" passes.
            if (string.IsNullOrEmpty(this._Numero.strValue) || !this._Numero.IsValid(ref lException, RefType2Label.NUMERO))
            {
                lRefType2Error.LstChildrenException.Add(new cStringBaseException(3, string.Format("Le numéro de publication n'est pas valide ({0}).", this._strLibelle)));
            }
            else
            {
                Int32 lI32Tmp;
                if (Int32.TryParse(this._Numero.strValue, out lI32Tmp))
                {
                    if (lI32Tmp == 0)
                    {
                        lRefType2Error.LstChildrenException.Add(new cStringBaseException(3, string.Format("Le numéro de publication doit être différent de zéro ({0}).", this._strLibelle)));
                    }
                }
            }

            if (lRefType2Error.LstChildrenException.Count == 0)
            {
                return true;
            }
            else
            {
                pException.LstChildrenException.Add(lRefType2Error);
                return false;
            }
        }
        #endregion
    }
}
