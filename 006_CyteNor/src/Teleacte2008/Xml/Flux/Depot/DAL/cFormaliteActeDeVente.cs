/*
 * Holds the formality part of a sale-deed deposit: an action block, the formality nature, the deed
 * date, a document type and a charges flag, serialized in that element order. The owning deposit
 * tags it with an exception-type code. IsValid checks the action block, the date and the document
 * type. It gathers their failures into one node, which is attached to the caller's tree only on
 * failure.
 */
using System;

using System.Xml;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.Xml.Flux.Depot.DAL
{
    #region cFormaliteActeDeVente

    [Serializable]
    [XmlType(TypeName = "Formalité-Acte-De-Vente", Namespace = "http://teleactes.real.not/v2008l")]
    public class cFormaliteActeDeVente
    {
        #region Constructor

        public cFormaliteActeDeVente()
        {
            // Tags the default action block from the field initializer with the ActionCh code (1),
            // as the ActionCH setter does for replacements.
            UpdateActionCH();
        }

        #endregion

        #region Attributes

        int _i32ExceptionType = 0;

        private cAction_CH_Type _ActionCH = new cAction_CH_Type();
        /// <summary>
        /// VENT is the default, so an object whose nature is never set serializes VENT.
        /// </summary>
        private Enum_NatureFormaliteDepotActe _NatureFormalite = Enum_NatureFormaliteDepotActe.VENT;

        /// <summary>
        /// The upper bound is DateTime.MaxValue. Checking the date is left to
        /// cDateTimeFormat.IsValid, called with the label "Date de l'acte".
        /// </summary>
        private cDateTimeFormat _DateActe = new cDateTimeFormat(DateTime.MinValue, DateTime.MaxValue, 2, true);

        private cStringMin_Max _TypeDocument = new cStringMin_Max(1, 1, 3);

        #endregion

        #region Properties

        #region ActionCh

        [XmlElement(ElementName = "actionCH", Order = 0)]
        public cAction_CH_Type ActionCH
        {
            get
            {
                return _ActionCH;
            }
            set
            {
                // Null is replaced by a new action block so IsValid can always call into it. In
                // either case the block is tagged again afterwards.
                if (value != null)
                {
                    _ActionCH = value;
                }
                else
                {
                    _ActionCH = new cAction_CH_Type();
                }

                UpdateActionCH();
            }
        }

        private void UpdateActionCH()
        {
            _ActionCH.i32ExceptionType = (int)cFormaliteActeDeVente_Exception.FormaliteActeDeVenteChildrenException.ActionCh;

        }
        #endregion

        #region NatureFormalite

        [XmlElement(ElementName = "nature-formalite", Order = 1)]
        public Enum_NatureFormaliteDepotActe NatureFormalite
        {
            get { return _NatureFormalite; }
            set { _NatureFormalite = value; }
        }

        #endregion

        #region Date de l'acte

        /// <summary>
        /// DataType "date" limits the XML output to the calendar date, dropping the time of day.
        /// </summary>
        [XmlElement(ElementName = "date-acte", Order = 2, DataType = "date")]
        public DateTime DateActe
        {
            get { return _DateActe.DateValue; }
            set
            {
                _DateActe.DateValue = value;
            }
        }

        [XmlIgnore]
        public cDateTimeFormat DateActeFormat
        {
            get
            {
                return _DateActe;
            }
        }
        #endregion

        #region TypeDocument

        [XmlElement(ElementName = "type-document", Order = 3)]
        public string strTypeDocument
        {
            // As in cExtrait_M1, the getter returns the wrapper's XML form while the setter
            // assigns its raw value.
            get { return _TypeDocument.strXmlValue; }
            set { _TypeDocument.strValue = value; }
        }

        #endregion

        #region Charges
        bool _bolCharges = false;
        [XmlElement(ElementName = "charges", Order = 4)]
        public bool bolCharges
        {
            get { return _bolCharges; }
            set { _bolCharges = value; }
        }
        #endregion

        /// <summary>
        /// cDepotActeDeVente sets this to its Formalite code (1) before validation.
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
            // NatureFormalite and bolCharges are not checked here. Only the three wrapped fields
            // below are validated.
            bool lIsValid = true;
            cExceptionBase lDepotActeVenteEx = new cFormaliteActeDeVente_Exception(i32ExceptionType);

            // &= keeps evaluating after a failure, so each invalid field adds its error in one
            // call.
            lIsValid &= this._ActionCH.IsValid(ref lDepotActeVenteEx);
            lIsValid &= this._DateActe.IsValid(ref lDepotActeVenteEx, "Date de l'acte");
            lIsValid &= _TypeDocument.IsValid(ref lDepotActeVenteEx, "Type document");

            if (lIsValid == false)
                pDepotActeVenteEx.LstChildrenException.Add(lDepotActeVenteEx);
            return lIsValid;
        }

        #endregion
    }

    #endregion
    #region cFormaliteActeDeVente_Exception

    public class cFormaliteActeDeVente_Exception: cExceptionBase
    {
        #region Enums

        /// <summary>
        /// NonDefinie is 0, ActionCh 1, DateActe 2 and TypeDocument 3. In this class only ActionCh
        /// is assigned to a child.
        /// </summary>
        public enum FormaliteActeDeVenteChildrenException
        {
            NonDefinie, 
            ActionCh, 
            DateActe, 
            TypeDocument,
        }
        #endregion

        #region Constructor

        public cFormaliteActeDeVente_Exception(int pIType)
            : base(pIType)
        {
        }

        #endregion
    }
    #endregion
}
