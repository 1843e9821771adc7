/*
 * Describes one model-1 extract reference: a number and a date, each held in a validating wrapper.
 * The parent deposit sets i32ExceptionType and then calls IsValid, which adds an error node to the
 * parent's tree only when the number or the date fails.
 */
using System;

using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.Xml.Flux.Depot.DAL
{
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public class cExtrait_M1
    {
        #region Constructor

        #endregion

        #region Attributes

		/// <summary>
		/// The RegExNumExtrait pattern requires exactly two letters followed by one to ten digits
		/// and nothing else. "AB0123456789" passes, while "AB" and "A12" fail.
		/// </summary>
		cStringBase _Numero = new cStringBase(1, 12, 1, true, ExtraitLabel.RegExNumExtrait);
        cDateTimeFormat _Date = new cDateTimeFormat(DateTime.MinValue, 2, true);

        int _i32ExceptionType = 0;

        #endregion

        #region Properties


        #region Numéro

        [XmlElement(ElementName = "numero", Order = 0)]
        public string Numero
        {
            // The getter reads strXmlValue while the setter writes strValue, so the serialized
            // text comes from the wrapper rather than directly from what was assigned.
            get { return _Numero.strXmlValue; }
            set { _Numero.strValue = value; }
        }

        #endregion

        #region date

        /// <summary>
        /// The xs:date data type makes XmlSerializer write only the date part of the value.
        /// </summary>
        [XmlElement(ElementName = "date", Order = 1, DataType = "date")]
        public DateTime DateExtrait
        {
            get { return _Date.DateValue; }
            set
            {
                _Date.DateValue = value;
            }
        }

        [XmlIgnore]
        public cDateTimeFormat DateFormat
        {
            get
            {
                return _Date;
            }
        }

        #endregion

        /// <summary>
        /// Being internal, only code in the same assembly, such as cDepotActeDeVente, can set this
        /// tag before validation.
        /// </summary>
        [XmlIgnore]
        internal int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        #endregion

        #region Methods

        public bool IsValid(ref cExceptionBase pDepotActeVenteEx)
        {
			bool lIsValid = true;
			cExceptionBase lDepotActeVenteEx = new cExtrait_M1_Exception(i32ExceptionType);
			// Both checks always run. The labels supply the field names and the format help used
			// in the messages.
			lIsValid &= _Numero.IsValid(ref lDepotActeVenteEx, ExtraitLabel.NUMERO);
			lIsValid &= _Date.IsValid(ref lDepotActeVenteEx, ExtraitLabel.DATE);
			if (lIsValid == false)
				pDepotActeVenteEx.LstChildrenException.Add(lDepotActeVenteEx);
			return lIsValid;
        }

        #endregion

        #region Labels

        private struct ExtraitLabel
        {
			/// <summary>
			/// The \r separators split this help text into lines.
			/// </summary>
			public const string NUMERO = "Le numéro du modèle 1 doit suivre ce format:\r" +
																	"Les 2 premiers caractères sont dans l'ordre suivant: " +
																	"deux lettres.\r" +
																	"Les 10 caractères suivants sont obligatoirement des " +
																	"chiffres.\r" +
																	"Chaque zéro doit être présent même si une suite de ce " +
																	"chiffre clôture ce numéro.\r" +
																	"Référence extrait modèle 1";
			public const string DATE = "Date du modèle 1";
			public const string RegExNumeroExtrait = "^(([0-9][a-zA-Z][0-9])|([a-zA-Z][a-zA-Z][0-9]))";
			public const string RegExNumExtrait = "^[A-Za-z]{2}[0-9]{1,10}$";
		}

        #endregion
    }

	public class cExtrait_M1_Exception: cExceptionBase
	{
		#region Enums

		public enum ExtraitM1ChildrenException
		{
			NonDefinie, 
			Numero, 
			Date
		}
		
		#endregion

		#region Constructor

		public cExtrait_M1_Exception(int pIType):base(pIType){}
		/// <summary>
		/// cDepotActeDeVente uses this constructor for list-level errors that carry a message
		/// instead of a child tree.
		/// </summary>
		public cExtrait_M1_Exception(int pIType, string pStrValueRequired):base(pIType, pStrValueRequired){}
		
		#endregion
	}
}
