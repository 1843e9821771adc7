/*
 * Describes one buyer's right in a property as two XML attributes: an identifier and a right type.
 * IsValid checks the identifier through its cAlphaNumeric wrapper and checks the type against
 * seven accepted values. Both results are gathered in one error node tagged with the exception
 * type the parent sets beforehand, and that node reaches the caller only on failure.
 */
using System;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using System.Xml.Serialization;
using CyteNor.Teleacte.Base;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;
using TypeExceptionException = CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTeleacteExceptions;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
	[Serializable]
    [XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2008l")]
    public class cDroit_Acquereur_Type
    {
    	private cAlphaNumeric _Identifiant = new cAlphaNumeric(1, 10, 1, true);    	
		/// <summary>
		/// Defaults to NI, one of the accepted values, so a new instance passes the type check.
		/// </summary>
		private Enum_Type_Droit _Typedroit = Enum_Type_Droit.NI;
        private int _i32ExceptionType = 0;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="identifiant")]
        public String strIdentifiant
        {
            get
            {
                // The getter returns the wrapper's strXmlValue while the setter writes strValue,
                // so the text read back comes from the wrapper's XML form.
                return this._Identifiant.strXmlValue;
            }
            set
            {
                this._Identifiant.strValue = value;
            }
        }//Fin propriété 
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="type-droit")]
        public Enum_Type_Droit TypeDroit
        {
            get
            {
                return this._Typedroit;
            }
            set
            {
                this._Typedroit = value;
            }
        }//Fin propriété 
        
        /// <summary>
        /// donne le type d'exception (A ou B) des droits
        /// doit etre renseigner par le parent
        /// </summary>
        [XmlIgnore()]
        internal int i32ExceptionType
        {
			get
			{
				return this._i32ExceptionType;
			}
			set
			{
				this._i32ExceptionType = value;
			}
        }
        #region méthodes

        /// <summary>
        /// Test la validité du type
        /// </summary>
        /// <param name="pErrors"></param>
        /// <returns></returns>
        public bool IsValid(ref cExceptionBase pErrors)
        {
            // Starts true and is only ever lowered, so any single failure makes the result false.
            bool bolRetour = true;

            // The node's type comes from i32ExceptionType, which stays 0 if the parent never set
            // it.
            cExceptionBase pExceptionTemp = new cDroit_Acquereur_Exception(this.i32ExceptionType); //iType --> type A ou B en fonction du parent

            //----------------------
			// Identifiant partie
			//----------------------
			bolRetour &= this._Identifiant.IsValid(ref pExceptionTemp, TypeLabelException.msg_B_IdentifiantDroitAcq.ToString());

			//----------------------
			// Type de droit
			//----------------------
			switch (this.TypeDroit)
			{
				case Enum_Type_Droit.NI:
				case Enum_Type_Droit.NP:
				case Enum_Type_Droit.PI:
				case Enum_Type_Droit.TP:
				case Enum_Type_Droit.UH:
				case Enum_Type_Droit.UI:
				case Enum_Type_Droit.US:
					break;
				// Reached for any value outside the seven listed, for example an integer cast into
				// the enum.
				default:
					pExceptionTemp.LstChildrenException.Add(new cStringBaseException((int)TypeExceptionException.DroitAcquereurTypeDroit, TypeLabelException.msg_B_TypeDroitAcq.ToString()));
					bolRetour = false;
					break;
			}
            //----------------------
            // on remplit les erreurs
            //----------------------
			if (!bolRetour) pErrors.LstChildrenException.Add(pExceptionTemp);
			return bolRetour;
        }

        #endregion
    }
}
