/*
 * Holds one tax declaration of a sale and serializes it as a fixed sequence of elements:
 * acquisition price, publication date, currency and a partial-price flag. Price and date sit
 * inside cDecimalBase and cDateTimeFormat wrappers, which supply the XML text and run their own
 * checks; the XmlIgnore properties expose those wrappers for direct use. The parent must set
 * i32ExceptionType before calling IsValid. IsValid tags its error node with that type and attaches
 * the node to the caller's exception only when a check fails.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;
using TypeExceptionException = CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTeleacteExceptions;

using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    [Serializable()]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public class cDeclaration_Fiscale_Type
    {
        /// <summary>
        /// Leaves the label empty, so validation messages for instances built this way end in "()".
        /// </summary>
        private cDeclaration_Fiscale_Type() : this(String.Empty) { }

        private int _i32ExceptionType = 0;
        /// <summary>
        /// The label is inserted in parentheses into each error message so the user can tell which
        /// declaration failed.
        /// </summary>
        private String _strLibelle = string.Empty;

        public cDeclaration_Fiscale_Type(String pStrLibelle)
        {
            _strLibelle = pStrLibelle;
            
        }

        private cDecimalBase _PrixAcquisition = new cDecimalBase(11, 1, true);
        [XmlElement(ElementName = "prix-acquisition", Order = 0)]
        public string PrixAcquisition
        {
            get
            {
                // Serialization reads and writes the price only through the wrapper's ValueForXml
                // text form.
                return _PrixAcquisition.ValueForXml;
            }
            set
            {
                _PrixAcquisition.ValueForXml = value;
            }
        }

        [XmlIgnore()]
        public cDecimalBase dPrixAcquisition
        {
            get
            {
                return _PrixAcquisition;
            }
        }

        private cDateTimeFormat _DatePublication = new cDateTimeFormat(DateTime.MinValue, 2, true);
        /// <summary>
        /// DataType date makes XmlSerializer write only the date part of the value.
        /// </summary>
        [XmlElement(ElementName = "date-publication", DataType = "date", Order = 1)]
        public DateTime DatePublication
        {
            get
            {
                return _DatePublication.DateValue;
            }
            set
            {
                _DatePublication.DateValue = value;
            }
        }//Fin propriété 

        [XmlIgnore()]
        public cDateTimeFormat DatePublicationFormat
        {
            get
            {
                return _DatePublication;
            }
        }

        /// <summary>
        /// Defaults to euros, and the flag below defaults to false; being value types, both are
        /// written even when never set.
        /// </summary>
        private Code_Devise_FRFEUR _Devise = Code_Devise_FRFEUR.EUR;
        [XmlElement(ElementName = "devise", Order = 2)]
        public Code_Devise_FRFEUR Devise
        {
            get
            {
                return _Devise;
            }
            set
            {
                _Devise = value;
            }
        }

        private bool _bolPrixPartiel = false;
        [XmlElement(ElementName = "prix-partiel", Order = 3)]
        public bool bolPrixPartiel
        {
            get
            {
                return _bolPrixPartiel;
            }
            set
            {
                _bolPrixPartiel = value;
            }
        }

        /// <summary>
        /// donne le type d'exception (A ou B) de la déclaration fiscale
        /// doit etre renseigner par le parent
        /// </summary>
        [XmlIgnore()]
        internal int i32ExceptionType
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
        #region méthodes

		/// <summary>
		/// Vérification de la validité 
		/// </summary>
		/// <param name="pException"></param>
		/// <returns></returns>
		public bool IsValid(ref cExceptionBase pException)
		{			
			// exceptionError collects the messages returned to the caller. exceptionCurrent only
			// receives the wrappers' own details and is not passed on.
			cExceptionBase exceptionError = new cDeclaration_Fiscale_Exception(this.i32ExceptionType);
			cExceptionBase exceptionCurrent = new cDeclaration_Fiscale_Exception(this.i32ExceptionType);
			
			// Prix d'acquisition	
			if (!this._PrixAcquisition.IsValid(ref exceptionCurrent, TypeLabelException.ResField.ToString()))
			{				
				// Each failed check adds one child with a fixed code, 1 for the price and 2 for
				// the date, so one declaration adds at most two children.
				exceptionError.LstChildrenException.Add(new cStringBaseException(1, string.Format("Le prix d'acquisition n'est pas valide ({0}).", this._strLibelle)));

			}

			// Date de l'acte
			if (!this._DatePublication.IsValid(ref exceptionCurrent, TypeLabelException.ResField.ToString()))
			{				
				exceptionError.LstChildrenException.Add(new cStringBaseException(2, string.Format("La date de l'acte n'est pas valide ({0}).", this._strLibelle)));
			}

			//----------------------
			// On vérifie si il y a eu des erreurs
			//----------------------
			// Pas d'erreurs
			if (exceptionError.LstChildrenException.Count == 0)
			{
			    // When both checks pass, pException is left untouched.
			    return true;
			}

			// Ajout des exceptions dans la classe père
			pException.LstChildrenException.Add(exceptionError);
			// pException must be non-null at this point; it receives one node holding one or two
			// children.
			return false;    
		}
        #endregion
    }
}
