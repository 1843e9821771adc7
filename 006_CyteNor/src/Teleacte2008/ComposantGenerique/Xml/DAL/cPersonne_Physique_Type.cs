/*
 * Models a natural person for XML: a civil-status block, a list of addresses, a matrimonial regime
 * and a spouse name, with display and form texts built from them. The constructor and the
 * EtatCivil setter tag the civil-status object with exception type 1. IsValid tags each address
 * with type 2 before checking it. AdressesForXml and LstAdresses work on the same backing list.
 * IsValid puts child errors into one person exception and hands it to the caller only on failure,
 * while CleanBeforeSign passes down to the civil status and to each address.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable, XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Personne_Physique_Type")]
    public class cPersonne_Physique_Type : cPersonne_TypeBase
    {
        #region Constructeurs
        /// <summary>
        /// Chains to the public constructor with an empty id, so the same initialisation, including
        /// the civil-status tagging, runs for both.
        /// </summary>
        private cPersonne_Physique_Type()
            : this(string.Empty)
        {

        }


        public cPersonne_Physique_Type(string pStrId)
            : base(pStrId)
        {
            // Field initializers run before this body, so _Etatcivil already exists here and gets
            // exception type 1.
            UpdateEtatcivilException();
        }
        #endregion

        #region overrides

        /// <summary>
        /// Builds a readable label from civility, first names, upper-cased name and birth date. For
        /// example, madame with first names " Marie " and "Anne", name "dupont" and no birth date
        /// gives "Mme Marie Anne DUPONT". Without a usable name it falls back to a numbered text
        /// based on StrId.
        /// </summary>
        [XmlIgnore]
        public override string strLibelle
        {
            get
            {
                // A null or whitespace-only name takes the fallback branch, so the Trim on strNom
                // further down is only reached with a real name.
                if (EtatCivil == null || EtatCivil.strNom == null || string.IsNullOrEmpty(EtatCivil.strNom.Trim()))
                {
                    if (string.IsNullOrEmpty(StrId))
                    {
                        return "Personne physique n° ??";
                    }
                    else
                    {
                        return string.Format("Personne physique n° {0}", StrId);
                    }
                }
                else
                {
                    StringBuilder lSB = new StringBuilder();

                    // Civilité
                    bool lBHasCivilite = true;

                    // Any civility other than madame or mademoiselle, including an unset one,
                    // produces "M. ".
                    switch (this.EtatCivil.Civilite)
                    {
                        case Enum_Civilite.madame:
                            lSB.Append("Mme ");
                            break;
                        case Enum_Civilite.mademoiselle:
                            lSB.Append("Mlle ");
                            break;
                        default:
                            lSB.Append("M. ");
                            lBHasCivilite = false;
                            break;
                    }

                    // Prénom(s)
                    if (this.EtatCivil.LstPrenom != null && this.EtatCivil.LstPrenom.Count > 0)
                    {
                        foreach (cPrenom_Etat_Civil_Type lPrenom in this.EtatCivil.LstPrenom)
                        {
                            // Blank first names are skipped, so they add no extra spaces to the
                            // label.
                            if (!(lPrenom.strPrenom == null || string.IsNullOrEmpty(lPrenom.strPrenom.Trim())))
                            {
                                lSB.Append(lPrenom.strPrenom.Trim());
                                lSB.Append(" ");
                            }
                        }
                    }

                    // Nom
                    lSB.Append(this.EtatCivil.strNom.Trim().ToUpper());

                    // Naissance
                    if (this.EtatCivil != null && this.EtatCivil.DateNaissance != null)
                    {
                        // Date de naissance
                        lSB.Append(string.Format(" Né(e) le {0}", this.EtatCivil.DateNaissance.strValue));
                    }

                    // The birth date text is appended after the name only when DateNaissance is
                    // not null.
                    return lSB.ToString();
                }
            }
        }
        /// <summary>
        /// A null value is replaced by an empty cEtat_Civil_Type, so _Etatcivil stays non-null
        /// after any set. Every assignment, including one made by XmlSerializer, applies exception
        /// type 1 again to the new object.
        /// </summary>
        [XmlElement(ElementName = "etat-civil", Order = 0)]
        public cEtat_Civil_Type EtatCivil
        {
            get
            {
                return _Etatcivil;
            }
            set
            {
                if (value != null)
                {
                    _Etatcivil = value;
                }
                else
                {
                    _Etatcivil = new cEtat_Civil_Type();
                }
                UpdateEtatcivilException();
            }


        }

        /// <summary>
        /// Returning null for an empty list makes XmlSerializer write no "adresse" element. The
        /// setter builds a new list, so a deserialized array replaces any addresses already held,
        /// and a null input leaves the list empty.
        /// </summary>
        [XmlElement(ElementName = "adresse", Order = 1)]
        public cAdresse_Type[] AdressesForXml
        {
            get
            {
                if (_LstAdresses.Count > 0)
                {
                    return _LstAdresses.ToArray();
                }
                else
                    return null;
            }

            set
            {
                _LstAdresses = new List<cAdresse_Type>();
                if (value != null)
                {
                    this._LstAdresses.AddRange(value);
                }
            }

        }

        /// <summary>
        /// Returns the live backing list, so callers add or remove addresses directly. After
        /// AdressesForXml is set, a reference taken earlier no longer tracks this object.
        /// </summary>
        [XmlIgnore]
        public List<cAdresse_Type> LstAdresses
        {
            get
            {
                return _LstAdresses;
            }
        }

        /// <summary>
        /// Si une valeur est parsée, pousse le flag de sérialisation
        /// </summary>
        [XmlAttribute(AttributeName = "regime-matrimonial")]
        public Enum_Regime_Matrimonial RegimeMatrimonial
        {
            get
            {
                return _RegimeMatrimonial;
            }
            set
            {
                _RegimeMatrimonial = value;
                // The flag can be cleared again by the default branch of IsValid when the regime
                // is not one of the listed values.
                this.RegimeMatrimonialSpecified = true;
            }
        }
        private Enum_Regime_Matrimonial _RegimeMatrimonial;

        /// <summary>
        /// Flag de sérialisation de la propriété RegimeMatrimonial
        /// </summary>
        [XmlIgnore]
        public bool RegimeMatrimonialSpecified
        {
            // XmlSerializer reads a property named after the member plus "Specified" to decide
            // whether to write the regime-matrimonial attribute. It sets that property to true
            // when the attribute is read.
            get
            {
                return _RegimeMatrimonialSpecified;
            }
            set
            {
                _RegimeMatrimonialSpecified = value;
            }
        }
        // Très important à false pour bien exclure de la sérialisation
        private bool _RegimeMatrimonialSpecified = false;

        [XmlAttribute(AttributeName = "nom-conjoint")]
        public string strNomconjoint
        {
            get
            {
                return this._NomConjoint.strXmlValue;
            }
            // A non-null spouse name is trimmed before storage. Its rules are checked in IsValid,
            // labelled with the person label plus " (Conjoint)".
            set
            {
                if (value == null)
                {
                    this._NomConjoint.strValue = null;
                }
                else
                {
                    this._NomConjoint.strValue = value.Trim();
                }
            }
        }
        private cStringMin_Max _NomConjoint = new cStringMin_Max(1, 60, 4);


        /// <summary>
        /// Builds the birth date, then the commune and the département, each after ", ", then the
        /// country in parentheses. For example, commune "Lille", département "59" and country
        /// "France" give "&lt;date&gt;, Lille, 59 (France)". Unlike strLibelle, it reads
        /// EtatCivil.DateNaissance without a null test, so it expects a birth date to be set.
        /// </summary>
        [XmlIgnore]
        public override string strCerfaDateLieu
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.EtatCivil.DateNaissance.ToString());

                if (!string.IsNullOrEmpty(this.EtatCivil.strCommuneNaissance))
                {
                    sb.Append(", ");
                    sb.Append(this.EtatCivil.strCommuneNaissance);
                }

                if (!string.IsNullOrEmpty(this.EtatCivil.strDepartementNaissance))
                {
                    sb.Append(", ");
                    sb.Append(this.EtatCivil.strDepartementNaissance);
                }

                if (!string.IsNullOrEmpty(this.EtatCivil.strLibellePaysNaissance))
                {
                    sb.Append(" (");
                    sb.Append(this.EtatCivil.strLibellePaysNaissance);
                    sb.Append(")");
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns the stored name as is, without the trim and upper-casing that strLibelle
        /// applies.
        /// </summary>
        [XmlIgnore]
        public override string strCerfaNom
        {
            get
            {
                return this.EtatCivil.strNom;
            }
        }

        /// <summary>
        /// Every first name is followed by a space, including the last, and blank entries are not
        /// skipped. For example, "Jean" and "Paul" give "Jean Paul ".
        /// </summary>
        [XmlIgnore]
        public override string strCerfaSiegeOuPrenom
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (EtatCivil != null && EtatCivil.LstPrenom != null)
                {
                    foreach (cPrenom_Etat_Civil_Type pre in EtatCivil.LstPrenom)
                    {
                        sb.Append(pre.strPrenom);
                        sb.Append(" ");
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Cleans the base data first, then the civil status, then each non-null address.
        /// </summary>
        public override void CleanBeforeSign()
        {
            base.CleanBeforeSign();

            if (_Etatcivil != null)
            {
                this._Etatcivil.CleanBeforeSign();
            }

            foreach (cAdresse_Type adresse in _LstAdresses)
            {
                if (adresse != null)
                    adresse.CleanBeforeSign();
            }

        }

        /// <summary>
        /// Every check runs even after an earlier one fails, because results are combined with
        /// &amp;= or by setting false. All messages go into one cPersonnePhysiqueException tied to
        /// this person.
        /// </summary>
        public override bool IsValid(ref cExceptionBase pPersonError)
        {
            bool IsValid = true;
            cExceptionBase lPersonneError = new cPersonnePhysiqueException(this.i32Exception, this);

            // strLibelle is passed as the label, so each child message names the person it
            // concerns.
            IsValid &= _Etatcivil.IsValid(ref lPersonneError, this.strLibelle);

            IsValid &= _NomConjoint.IsValid(ref lPersonneError, string.Format("{0} (Conjoint)", this.strLibelle));

            // The listed regimes are accepted as they are. RegimeError adds error code 3. Any
            // other value clears RegimeMatrimonialSpecified, which leaves the attribute out of the
            // XML and turns off the spouse-name check below.
            switch (this.RegimeMatrimonial)
            {
                case Enum_Regime_Matrimonial.Ctereduiteauxacquets:
                case Enum_Regime_Matrimonial.Ctedemeublesetacquets:
                case Enum_Regime_Matrimonial.Cteuniverselle:
                case Enum_Regime_Matrimonial.Regdeseparationdebiens:
                case Enum_Regime_Matrimonial.Regdeparticipationauxacquets:
                case Enum_Regime_Matrimonial.Sepdebiensavecsocieteauxacquets:
                case Enum_Regime_Matrimonial.Cteconventionnellemeublesetacquets:
                case Enum_Regime_Matrimonial.Cteconventionnellereduiteauxacquets:
                case Enum_Regime_Matrimonial.Pactecivildesolidarite:
                case Enum_Regime_Matrimonial.Divorce:
                case Enum_Regime_Matrimonial.Autre:
                    break;
                case Enum_Regime_Matrimonial.RegimeError:
                    lPersonneError.LstChildrenException.Add(new cStringBaseException(3, string.Format("{0} : Veuillez saisir un régime matrimonial correct dans la fiche client.", strLibelle)));
                    IsValid = false;
                    break;
                default:
                    this.RegimeMatrimonialSpecified = false;
                    break;
            }

            // Si le régime matrimonial a été spécifié et s'il n'est pas un Pacs alors le nom du conjoint est obligatoire, sinon c'est une erreur.
            if (string.IsNullOrEmpty(this._NomConjoint.strXmlValue) && this.RegimeMatrimonialSpecified && this.RegimeMatrimonial != Enum_Regime_Matrimonial.Pactecivildesolidarite)
            {
                // Error code 4 applies when a regime is specified, it is not a PACS, and the
                // spouse name is empty. For example, Cteuniverselle or Divorce with no spouse name
                // fails, but Pactecivildesolidarite with no spouse name passes.
                lPersonneError.LstChildrenException.Add(new cStringBaseException(4, string.Format("{0} : Le nom du conjoint doit obligatoirement être spécifié.", strLibelle)));
                IsValid = false;
            }

            if (this._LstAdresses.Count > 0)
            {
                foreach (cAdresse_Type adresse in this._LstAdresses)
                {
                    if (adresse != null)
                    {
                        // Each address is tagged with exception type 2 before it is validated, so
                        // its errors are grouped under that type inside the person exception.
                        adresse.i32ExceptionType = 2;
                        IsValid &= adresse.IsValid(ref lPersonneError, this.strLibelle);
                    }
                }
            }

            // When the person is valid, pPersonError is left untouched.
            if (!IsValid)
                pPersonError.LstChildrenException.Add(lPersonneError);

            return IsValid;
        }
        #endregion

        #region Variables
        // Ne pas charger dans le constructeur, l'initialisation n'est pas encore complétée au moment du chargement
        private cEtat_Civil_Type _Etatcivil = new cEtat_Civil_Type();
        private List<cAdresse_Type> _LstAdresses = new List<cAdresse_Type>();
        #endregion


        /// <summary>
        /// Must run again whenever _Etatcivil is replaced, which the constructor and the EtatCivil
        /// setter do, so the current civil-status object always carries exception type 1.
        /// </summary>
        private void UpdateEtatcivilException()
        {
            this._Etatcivil.i32ExceptionType = 1;
        }
    }
}
