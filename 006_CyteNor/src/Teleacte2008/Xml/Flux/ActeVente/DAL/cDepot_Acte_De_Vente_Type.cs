using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.Xml.Flux.Depot.DAL;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    /// <summary>
    /// The extrait-m1 array and the personnes element are written in Order 5 and 6; changing an
    /// Order changes the element sequence the schema expects.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace="http://teleactes.real.not/v2008l")]
    public class cDepot_Acte_De_Vente_Type
    {

        /// <summary>
        /// Permet de stocker le type de l'exception du dépot d'actes de vente.
        /// </summary>
        private int _i32ExceptionType;

        /// <summary>
        /// Action CH de l'acte
        /// </summary>
        private cAction_CH_Type _ActionCH = new cAction_CH_Type();

        /// <summary>
        /// La nature de la formalité correspondant à l'acte
        /// </summary>
        private Enum_NatureFormaliteDepotActe _Natureformalite = Enum_NatureFormaliteDepotActe.VENT;

        /// <summary>
        /// Date de signature de l'acte
        /// </summary>
        private cDateTimeFormat _DateActe = new cDateTimeFormat(DateTime.MinValue, DateTime.MaxValue, 2, true);

        /// <summary>
        /// Nature de l'acte
        /// </summary>
        private cStringMin_Max _strTypedocument = new cStringMin_Max(1, 1, 3, false);

        /// <summary>
        /// l'acte est-il avec ou sans charge
        /// </summary>
        private bool _bolCharges = false;

        /// <summary>
        /// Extait m1 de l'acte de vente
        /// </summary>
        private List<cExtrait_M1> _lstExtraitM1 = new List<cExtrait_M1>();

        /// <summary>
        /// personnes présentes dans l'acte de vente
        /// </summary>
        private cDisposant_Beneficiaire_Type _Personnes = new cDisposant_Beneficiaire_Type();

        /// <summary>
        /// Gives the child objects created by the field initializers their error types before any
        /// deserialization replaces them.
        /// </summary>
        public cDepot_Acte_De_Vente_Type()
        {
            UpdateActionCh();
            UpdatePersonnes();
        }

        [XmlElement(ElementName = "actionCH", Order = 0)]
        public cAction_CH_Type ActionCH
        {
            get { return _ActionCH; }
            set
            {
                if (value != null)
                {
                    _ActionCH = value;
                }
                else
                {
                    _ActionCH = new cAction_CH_Type();
                }
                // The replaced ActionCH has to be tagged again, or its errors would carry the
                // wrong type.
                UpdateActionCh();
            }
        }

        /// <summary>
        /// Permet de mettre à jour l'exception de type de l'action' CH.
        /// </summary>
        private void UpdateActionCh()
        {
            _ActionCH.i32ExceptionType = (int)cDepot_Acte_Vente_Exception.DepotActeVenteChildrenException.ActionCH;
        }

        [XmlElement(ElementName = "nature-formalite", Order = 1)]
        public Enum_NatureFormaliteDepotActe natureformalite
        {
            get { return _Natureformalite; }
            set { _Natureformalite = value; }
        }

        /// <summary>
        /// date de signature de l'acte
        /// </summary>
        [XmlElement(ElementName="date-acte", Order=2, DataType="date")]
        public DateTime DateActe
        {
            get { return _DateActe.DateValue; }
            set { _DateActe.DateValue = value; }
        }

        [XmlElement(ElementName = "type-document", Order = 3)]
        public string strTypedocument
        {
            get { return _strTypedocument.strXmlValue; }
            set { _strTypedocument.strValue = value; }
        }

        /// <summary>
        /// l'acte est-il avec ou sans charge
        /// </summary>
        [XmlElement(ElementName = "charges", Order = 4)]
        public bool bolCharges
        {
            get { return _bolCharges; }
            set { _bolCharges = value; }
        }

        /// <summary>
        /// extrait m1 de l'acte de vente
        /// </summary>
        [XmlElement(ElementName = "extrait-m1", Order = 5)]
        public cExtrait_M1[] ExtraitM1
        {
            get
            {
                // Returns null when empty so no extrait-m1 element is written.
                if (_lstExtraitM1.Count > 0)
                {
                    return _lstExtraitM1.ToArray();
                }
                return null;
            }
            set
            {
                // Reinitialisation du tableau des extraits
                _lstExtraitM1 = new List<cExtrait_M1>();
                if (value != null)
                {
                    foreach (cExtrait_M1 cExAHTemp in value)
                    {
                        _lstExtraitM1.Add(cExAHTemp);
                    }
                }
            }
        }

        /// <summary>
        /// extrait m1 de l'acte de vente
        /// </summary>
        [XmlIgnore()]
        public List<cExtrait_M1> LstExtraitM1
        {
            get
            {
                return _lstExtraitM1;
            }
        }

        /// <summary>
        /// personnes présentes dans l'acte de vente
        /// </summary>
        [XmlElement(ElementName = "personnes", Order = 6)]
        public cDisposant_Beneficiaire_Type Personnes
        {
            // Unlike ActionCH, this setter neither replaces null nor calls UpdatePersonnes, so an
            // assigned object keeps its own error type and a null value breaks IsValid.
            get { return _Personnes; }
            set { _Personnes = value; }
        }

        /// <summary>
        /// Permet de mettre à jour l'exception de type des personnes.
        /// </summary>
        private void UpdatePersonnes()
        {
            _Personnes.i32Exception = (int)cDepot_Acte_Vente_Exception.DepotActeVenteChildrenException.Personnes;
        }


        /// <summary>
        /// Le type d'exception.
        /// </summary>
        [XmlIgnore]
        internal int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        /// <summary>
        /// Permet de controller le dépot de l'acte de vente
        /// </summary>
        /// <param name="pDepotActeVenteErrors">Le rapport d'erreurs</param>
        /// <returns>true si ok</returns>
        public bool IsValid(ref cExceptionBase pDepotActeVenteErrors)
        {
            bool bolIsValid = true;

            cExceptionBase _exceptionChildren = new cDepot_Acte_Vente_Exception(i32ExceptionType);

            // On controle l'action ch
            bolIsValid &= _ActionCH.IsValid(ref _exceptionChildren);
            
            // On controle la date de signature de l'acte
            bolIsValid &= _DateActe.IsValid(ref _exceptionChildren, "Date de signature de l'acte");

            // On controle les extraits m1
            if (_lstExtraitM1.Count > 0)
            {
                foreach (cExtrait_M1 cExMTemp in _lstExtraitM1)
                {
                    // The error type is set just before each check, so extracts added through
                    // LstExtraitM1 are labelled too.
                    cExMTemp.i32ExceptionType = (int)cDepot_Acte_Vente_Exception.DepotActeVenteChildrenException.Extraitm1;
                    bolIsValid &= cExMTemp.IsValid(ref _exceptionChildren);
                }
            }

            // Le test des personnes
            bolIsValid &= _Personnes.IsValid(ref _exceptionChildren);

            if (!bolIsValid)
                pDepotActeVenteErrors.LstChildrenException.Add(_exceptionChildren);

            return bolIsValid;
        }
        /// <summary>
        /// Only the action CH is cleaned before signing; the other parts are sent as they stand.
        /// </summary>
        public void CleanBeforeSign()
        {
            _ActionCH.CleanBeforeSign();
        }
    }
}
