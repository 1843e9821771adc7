using System;
using System.Xml.Serialization;
using CyteNor.Teleacte2008.Xml.Flux;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    [Serializable()]
    [XmlType(TypeName = "Acte-vente", Namespace = "http://teleactes.real.not/v2008l")]
    public class cActeVente : cFluxElement
    {
        /// <summary>
        /// Le type d'exception utilisée
        /// </summary>
        private int _i32ExceptionType;

        /// <summary>
        /// dépot de l'acte de vente
        /// </summary>
        private cDepot_Acte_De_Vente_Type _Depot = new cDepot_Acte_De_Vente_Type();

        /// <summary>
        /// Formalite de l'acte de vente
        /// </summary>
        private cFormalite_Acte_Vente_Type _Formalite = new cFormalite_Acte_Vente_Type();
        /// <summary>
        /// Constructeur par défaut de cActeVente
        /// </summary>
        public cActeVente()
        {
            // Each child's error type is set as soon as the object is built, so its errors are
            // labelled correctly even if the property setters are never called.
            UpdateDepot();
            UpdateFormalite();
        }

        [XmlElement("depot")]
        public cDepot_Acte_De_Vente_Type Depot
        {
            get { return _Depot; }
            set
            {
                if (value != null)
                {
                    _Depot = value;
                }
                else
                {
                    _Depot = new cDepot_Acte_De_Vente_Type();
                }
                // Called again after every assignment, because a deserialized or replaced depot
                // does not carry this parent's error type.
                UpdateDepot();
            }
        }

        /// <summary>
        /// Permet de mettre à jour l'exception de type du dépot.
        /// </summary>
        private void UpdateDepot()
        {
            _Depot.i32ExceptionType = (int)cActeDeVente_Exception.ActeDeVenteChildrenException.Depot;
        }

        /// <summary>
        /// La formalité liée à l'acte de vente.
        /// </summary>
        [XmlElement("formalite")]
        public cFormalite_Acte_Vente_Type Formalite
        {
            get { return _Formalite; }
            set
            {
                // Assigning before the null test is redundant but has no effect; _Formalite is
                // never left null.
                _Formalite = value;
                if (value != null)
                {
                    _Formalite = value;
                }
                else
                {
                    _Formalite = new cFormalite_Acte_Vente_Type();
                }
                UpdateFormalite();
            }
        }

        /// <summary>
        /// Permet de mettre à jour l'exception de type de la formalité.
        /// </summary>
        private void UpdateFormalite()
        {
            if (_Formalite != null)
            {
                _Formalite.i32ExceptionType = (int)cActeDeVente_Exception.ActeDeVenteChildrenException.Formalite;
            }
        }

        /// <summary>
        /// Le type d'exception.
        /// </summary>
        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }


        /// <summary>
        /// Surcharge de la méthode dans le classe abstraite qui permet de contrôler la cohérence de l'élément
        /// </summary>
        /// <param name="pActeDeVenteErrors">Rapport d'erreurs</param>
        /// <returns>true si ok</returns>
        public override bool IsValid(ref cExceptionBase pActeDeVenteErrors)
        {
            bool bolIsValid = true;

            // Only the depot is checked; the formalite is not part of this validation.
            cExceptionBase _exceptionChildren = new cActeDeVente_Exception(i32ExceptionType);

            // On controle le dépot
            bolIsValid &= _Depot.IsValid(ref _exceptionChildren);

            if (!bolIsValid)
                pActeDeVenteErrors.LstChildrenException.Add(_exceptionChildren);

            return bolIsValid;
        }

        /// <summary>
        /// Permet de récupérer le type de l'élément de flux.
        /// </summary>
        public override ElementTypeEnum GetElementType()
        {
            return ElementTypeEnum.ActeVente;
        }
    }

}
