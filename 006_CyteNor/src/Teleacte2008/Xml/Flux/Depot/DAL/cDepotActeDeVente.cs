/*
 * Models the deposit of a sale deed as an XML element with a formality, a list of model-1 extract
 * references and the disposing and beneficiary persons, written in the order given by the Order
 * values. Children are tagged with codes from DepotActeDeVenteChildrenException so their
 * validation errors land in the right branch of an error tree. IsValid creates a node for this
 * element and lets the formality, persons and extracts add their own nodes under it. It then adds
 * list-level errors and attaches the node to the caller's tree only when something failed.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;

using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;

using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.Xml.Flux.Depot.DAL
{
    [Serializable]
    [XmlType(TypeName = "Depot-Acte-De-Vente", Namespace = "http://teleactes.real.not/v2008l")]
    public class cDepotActeDeVente : cFluxElement
    {
        public cDepotActeDeVente()
        {
            // Tags the default formality created by the field initializer. The Formalite setter
            // does the same for any replacement.
            UpdateFormalite();
        }

        #region Attributes

        /// <summary>
        /// Code passed to cDepotActeDeVente_Exception in IsValid. It stays 0 (NonDefinie) unless a
        /// caller sets i32ExceptionType.
        /// </summary>
        int _i32ExceptionType = 0;

        #endregion

        #region Properties

        #region Formalite

        private cFormaliteActeDeVente _Formalite = new cFormaliteActeDeVente();
        [XmlElement(ElementName = "formalite", Order = 0)]
        public cFormaliteActeDeVente Formalite
        {
            get
            {
                return _Formalite;
            }
            set
            {
                // A null value is replaced by a new empty formality, so IsValid never calls into
                // null. The kept or new object is then tagged with the Formalite code (1).
                if (value != null)
                {
                    _Formalite = value;
                }
                else
                {
                    _Formalite = new cFormaliteActeDeVente();
                }

                UpdateFormalite();
            }
        }

        private void UpdateFormalite()
        {
            _Formalite.i32ExceptionType = (int)cDepotActeDeVente_Exception.DepotActeDeVenteChildrenException.Formalite;
        }

        #endregion

        #region 1.4.2 Liste des extraits de modèle 1

        private List<cExtrait_M1> _lstExtraitm1 = new List<cExtrait_M1>();

        [XmlElement(ElementName = "extrait-m1", Order = 1)]
        public cExtrait_M1[] ExtraitM1ForXML
        {
            get
            {
                // Returning null for an empty list makes XmlSerializer omit the extrait-m1
                // elements entirely rather than write an empty array.
                if (_lstExtraitm1.Count > 0)
                    return _lstExtraitm1.ToArray();
                return null;
            }
            set
            {
                // Rebuilds the list from the array. A null array leaves an empty list, and later
                // changes to the passed array do not reach this object.
                _lstExtraitm1 = new List<cExtrait_M1>();

                if (value != null)
                {
                    foreach (cExtrait_M1 lExtrait in value)
                    {
                        this._lstExtraitm1.Add(lExtrait);
                    }
                }
            }
        }


        /// <summary>
        /// Left out of serialization because ExtraitM1ForXML already carries the same items. It
        /// returns the live list, so callers add or remove extracts in place.
        /// </summary>
        [XmlIgnore]
        public List<cExtrait_M1> LstExtraitM1
        {
            get
            {
                return _lstExtraitm1;
            }
        }


        #endregion

        #region 1.4.3 Personne(s) disposante(s) / bénéficiaire(s)

        private cDisposant_Beneficiaire_Type _DisposantBenef = new cDisposant_Beneficiaire_Type();

        [XmlElement(ElementName = "personnes", Order = 2)]
        public cDisposant_Beneficiaire_Type Disposant
        {
            get { return _DisposantBenef; }
            set
            {
                if (value != null)
                {
                    _DisposantBenef = value;
                }
                else
                {
                    _DisposantBenef = new cDisposant_Beneficiaire_Type();
                }
            }
        }

        #endregion

        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        #endregion

        #region Methods

        public override bool IsValid(ref cExceptionBase pDepotErrors)
        {
            bool lIsValid = true;
            // Every check below uses &= instead of returning early, so a single pass collects all
            // child errors into this one node.
            cExceptionBase lDepotActeVenteEx = new cDepotActeDeVente_Exception(i32ExceptionType);
            lIsValid &= _Formalite.IsValid(ref lDepotActeVenteEx);
            lIsValid &= _DisposantBenef.IsValid(ref lDepotActeVenteEx);
            if (_lstExtraitm1.Count == 0)
            {
                // Having no extract at all is an error, filed under the LstExtraitM1 code (2).
                lDepotActeVenteEx.LstChildrenException.Add(new cExtrait_M1_Exception(
                (int)cDepotActeDeVente_Exception.DepotActeDeVenteChildrenException.LstExtraitM1, "Au moins une référence à un extrait de modèle 1 doit être spécifiée."));
                lIsValid = false;
            }
            else
            {
                bool lIsDoublon = false;
                foreach (cExtrait_M1 extrait in _lstExtraitm1)
                {
                    if (extrait != null)
                    {
                        // Each extract is tagged before its own validation so that its error node
                        // carries the LstExtraitM1 code.
                        extrait.i32ExceptionType = (int)cDepotActeDeVente_Exception.DepotActeDeVenteChildrenException.LstExtraitM1;
                        lIsValid &= extrait.IsValid(ref lDepotActeVenteEx);
                        // Counts entries whose number equals this one, ignoring case and including
                        // itself, so a count above one means a repeat. For example, "AB123" and
                        // "ab123" are duplicates. The check runs a full search per entry, so its
                        // cost grows with the square of the list length.
                        if (_lstExtraitm1.FindAll(delegate(cExtrait_M1 Ext) { return (String.Compare(Ext.Numero, extrait.Numero, true) == 0); }).Count > 1)
                        {
                            lIsDoublon = true;
                        }
                    }
                }
                // The duplicate error is added only once, however many repeats were found.
                if (lIsDoublon)
                {
                    lDepotActeVenteEx.LstChildrenException.Add(new cExtrait_M1_Exception(
                    (int)cDepotActeDeVente_Exception.DepotActeDeVenteChildrenException.LstExtraitM1, "Vous avez saisi plusieurs fois les mêmes numéros d'extrait de modèle 1"));
                    lIsValid = false;
                }
            }
            // pDepotErrors must be non-null whenever validation fails, because the node is added
            // to it only in that case.
            if (lIsValid == false)
                pDepotErrors.LstChildrenException.Add(lDepotActeVenteEx);
            return lIsValid;
        }

        public override ElementTypeEnum GetElementType()
        {
            return ElementTypeEnum.DepotActe;
        }

        public void CleanBeforeSign()
        {
        }

        #endregion

        #region Labels

        private struct DepotActeVenteLabel
        {
            public const string INTITULEDOSSIER = "Intitulé du dossier";
            public const string LSTEXTRAITM1 = "Au moins une référence à un extrait de modèle 1 doit être spécifiée.";
            public const string EXTRAIT_DOUBLON = "Vous avez saisi plusieurs fois les mêmes numéros d'extrait de modèle 1";
        }

        #endregion

    }

    public class cDepotActeDeVente_Exception : cExceptionBase
    {
        #region Enums

        /// <summary>
        /// Implicit numbering gives NonDefinie 0, Formalite 1, LstExtraitM1 2, IntituleDossier 3
        /// and Depot 4. These integers are the values the child tags carry.
        /// </summary>
        public enum DepotActeDeVenteChildrenException
        {
            NonDefinie,
            Formalite,
            LstExtraitM1,
            IntituleDossier,
            Depot,
        }

        #endregion

        #region Constructor

        public cDepotActeDeVente_Exception(int pIType)
            : base(pIType)
        {
        }

        #endregion
    }
}
