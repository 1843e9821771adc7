/*
 * Holds the persons who are parties to a deed, keeping cPersonne_Morale_Type and
 * cPersonne_Physique_Type entries together in one list, plus identifiant and qualite attributes
 * for XML. CleanBeforeSign forwards to each person. IsValid checks the identifiant, requires at
 * least one person and an address for each, and reports failures through a cPartiesActe_Exception
 * attached to the caller's exception.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Exceptions;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    [Serializable]
    [XmlType(TypeName="Parties-Acte", Namespace = "http://teleactes.real.not/v2008l")]
    public class cPartiesActe
    {
        /// <summary>
        /// The two XmlElement attributes on one array make XmlSerializer write each entry under the
        /// element name that matches its runtime type. On reading, the element name picks the type,
        /// and entries keep their list order. Returning null when the list is empty writes no
        /// person elements.
        /// </summary>
        [XmlElement("client-personne-morale", typeof(cPersonne_Morale_Type), Order = 0)]
        [XmlElement("client-personne-physique",typeof(cPersonne_Physique_Type), Order = 0)]
        public cPersonne_TypeBase[] Personne_TypeBase
        {
            get
            {
                if (_Lstpersonne_TypeBase.Count > 0)
                {
                    return _Lstpersonne_TypeBase.ToArray();
                }
                return null;
            }
            set
            {
                _Lstpersonne_TypeBase.Clear();
                // Assigning null just empties the list. Otherwise each person is added to the
                // existing backing list, which LstPersonneTypeBase also exposes.
                if (value != null)
                {
                    foreach (cPersonne_TypeBase _Pers in value)
                    {
                        _Lstpersonne_TypeBase.Add(_Pers);
                    }
                }
            }
        }
        private List<cPersonne_TypeBase> _Lstpersonne_TypeBase = new List<cPersonne_TypeBase>();

        [XmlIgnore()]
        public List<cPersonne_TypeBase> LstPersonneTypeBase
        {
            get
            {
                return _Lstpersonne_TypeBase;
            }
        }
        /// <summary>
        /// Reading goes through strXmlValue and writing through strValue of this cAlphaNumeric. A
        /// value read back therefore comes from a different member than the one assigned.
        /// </summary>
        private cAlphaNumeric _Identifiant = new cAlphaNumeric(1,10,2,true);

        [XmlAttribute(AttributeName="identifiant")]
        public string strIdentifiant
        {
            get
            {
                return _Identifiant.strXmlValue;
            }
            set
            {
                _Identifiant.strValue = value;
            }
        }
        /// <summary>
        /// Stays B when nothing assigns Qualite, for example when the qualite attribute is absent
        /// from the XML being read.
        /// </summary>
        private Enum_QualiteIntervention _Qualite = Enum_QualiteIntervention.B;

        [XmlAttribute(AttributeName="qualite")]
        public Enum_QualiteIntervention Qualite
        {
            get
            {
                return _Qualite;
            }
            set
            {
                _Qualite = value;
            }
        }
        private struct PartiesActeLabel
        {
            public const string IDPARTIESACTES = "Identifiant de la personne dans les parties de l'acte";
            public const string PARTIESACTES = "Au moins une personne doit être spécifiée dans les parties de l'acte.";
        }

        private int _i32ExceptionType;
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

        /// <summary>
        /// Delegates to each person in list order; an empty list does nothing.
        /// </summary>
        public void CleanBeforeSign()
        {
            foreach (cPersonne_TypeBase _Pers in _Lstpersonne_TypeBase)
            {
                _Pers.CleanBeforeSign();
            }

        }
        /// <summary>
        /// Gathers every problem into a local cPartiesActe_Exception. It adds that exception to
        /// pActeVenteEx only when validation fails, so pActeVenteEx must be non-null in that case.
        /// </summary>
        public bool IsValid(ref cExceptionBase pActeVenteEx)
        {
            bool blnRes = true;
            cExceptionBase _PartiesActeEx = new cPartiesActe_Exception(i32ExceptionType);
            blnRes &= _Identifiant.IsValid(ref _PartiesActeEx, PartiesActeLabel.IDPARTIESACTES);

            // An empty person list is an error of its own and skips all per-person checks.
            if (_Lstpersonne_TypeBase.Count == 0)
            {
                _PartiesActeEx.LstChildrenException.Add(new cPersonne_TypeBaseException((int)cPartiesActe_Exception.PartiesActeChildrenException.LstPersonneBase, PartiesActeLabel.PARTIESACTES));
                blnRes = false;
            }
            else
            {
                foreach (cPersonne_TypeBase _Pers in _Lstpersonne_TypeBase)
                {
                    // Each person is tagged with the LstPersonneBase code before its own
                    // validation, so its errors are filed under the person list.
                    _Pers.i32Exception = (int)cPartiesActe_Exception.PartiesActeChildrenException.LstPersonneBase;
                    blnRes &= _Pers.IsValid(ref _PartiesActeEx);

                    // Address presence is checked here. A natural person needs at least one entry
                    // in LstAdresses, and a legal entity needs a non-null Adresse. Any other
                    // subtype of cPersonne_TypeBase gets only its own IsValid.
                    if (_Pers is cPersonne_Physique_Type)
                    {
                        if ((_Pers as cPersonne_Physique_Type).LstAdresses.Count == 0)
                        {
                            _PartiesActeEx.LstChildrenException.Add(new cAdresse_TypeException((int)cPersonnePhysiqueException.PersonnePhysiqueChildrenException.ListOfAdresse, cPersonne_Physique_Type_Label.PERSONNEPHYSIQUETYPEADRESSE));
                            blnRes = false;
                        }
                    }
                    else if (_Pers is cPersonne_Morale_Type)
                    {
                        if ((_Pers as cPersonne_Morale_Type).Adresse == null)
                        {
                            _PartiesActeEx.LstChildrenException.Add(new cAdresse_TypeException((int)cPersonneMoraleException.PersonneMoraleChildrenException.Adresse, cPersonne_Morale_Type_Label.PERSONNEMORALETYPEADRESSE));
                            blnRes = false;
                        }
                    }
                }
            }

            if (!blnRes) pActeVenteEx.LstChildrenException.Add(_PartiesActeEx);

            return blnRes;
        }
    }
}
