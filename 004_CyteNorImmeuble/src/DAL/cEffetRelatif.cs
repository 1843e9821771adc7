/*
 * Holds one effet-relatif record: the act's dates, notary, mortgage office, publication state,
 * price and currency. It also owns three child collections, for rectifying certificates, publicity
 * references and relations to lots. It writes and reads itself as an XML element through the
 * OnSerializing and OnDeserializing hooks of cSerializeBase, putting each scalar in an attribute
 * named in ATTRIBUTES and handing each child collection to its own Serialize or Deserialize. Ids
 * come from a static counter shared by all instances; the copy constructor keeps the source id,
 * and SetNewId draws a fresh one. CompareTo defines both ordering and equality, while
 * GetModifications builds a labelled field-by-field diff against another instance.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using CyteNor.Common.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Money;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Equals delegates to CompareTo, so two instances are equal whenever dates, publication,
    /// references, office, act nature and notary match, even if their ids, prices, currencies or
    /// attestations differ.
    /// </summary>
    public class cEffetRelatif : cSerializeBase, IComparable<cEffetRelatif>, IEquatable<cEffetRelatif>, IModificationsLister<cEffetRelatif>
    {
        #region " Structures publiques "

        /// <summary>
        /// These attribute names are shared by OnSerializing and OnDeserializing; renaming one
        /// stops existing documents from reading that value back.
        /// </summary>
        public struct ATTRIBUTES
        {
            public const string AUTRES_DATES_EFFET_RELATIF = "autres-dates-effet-relatif";
            public const string DERNIERE_DATE_EFFET_RELATIF = "derniere-date-effet-relatif";
            public const string DATE_EFFET_RELATIF = "date-effet-relatif";
            public const string DEVISE = "devise";
            public const string ID = "id";
            public const string NATURE_ACTE = "nature-acte";
            public const string NOM_BUREAU = "nom-bureau";
            public const string NOM_NOTAIRE = "nom-notaire";
            public const string NUMERO_BUREAU = "numero-bureau";
            public const string PRIX_ACQUISITION = "prix-acquisition";
            public const string PRIX_PARTIEL = "prix-partiel";
            public const string PUBLICATION = "publication";
            public const string VILLE_NOTAIRE = "ville-notaire";
        }

        #endregion
        #region " Constantes publiques "

        /// <summary>
        /// Element name reported to cSerializeBase through TagName.
        /// </summary>
        public const string TAGNAME = "effet-relatif";

        #endregion
        #region " Champs privés "

        /// <summary>
        /// A copy made with the copy constructor shares this value with its source until SetNewId
        /// is called.
        /// </summary>
        private int _i32Id;
        /// <summary>
        /// Shared by every instance. _i32NewId returns its current value and then increments it:
        /// with the counter at 5, the next instance gets id 5 and leaves the counter at 6.
        /// </summary>
        private static int _i32NextAvailableId = 1;

        /// <summary>
        /// Owning collection, set once in the constructor and exposed read-only through Parent;
        /// both constructors reject null.
        /// </summary>
        private cEffetRelatifCollection _parent;

        private DateTime _dteDateEffetRelatif;
        private cAutresDates _pAutresDatesEffetRelatif;
        private string _strNatureActe;
        private string _strNomNotaire;
        private string _strNomBureau;
        private string _strNumeroBureau;
        private ePublication _Publication;
        private cBureauCollection _ReferencesDePublicite;
        private cRelationEffetRelatifLotCollection _RelationsEffetsRelatifsLots;
        private string _strVilleNotaire;

        /// <summary>
        /// A new record starts at -1, and the same -1 is passed to the attribute helpers in
        /// OnSerializing and OnDeserializing.
        /// </summary>
        private decimal _decPrixAcquisition;
        private bool _bolPrixPartiel;
        private cMoney _Devise;

        private cAttestationRectificativeCollection _pAttestationsRectificatives;

        #endregion
        #region " Constructeurs "

        /// <summary>
        /// Creates a blank record with a fresh id, empty strings, DateTime.MinValue as the date,
        /// publication PUBLIE, price -1, the default currency and empty child collections.
        /// </summary>
        public cEffetRelatif(cEffetRelatifCollection pParent)
        {
            #region " Contrôles "

            // Only the parent is validated; every other field gets a non-null starting value
            // below, and the setters that replace null keep those fields non-null afterwards.
            if (pParent == null) { throw new ArgumentNullException("pParent"); }

            #endregion

            #region " Initialisations "

            _parent = pParent;

            _i32Id = _i32NewId;

            _dteDateEffetRelatif = DateTime.MinValue;
            _pAutresDatesEffetRelatif = new cAutresDates();
            _strNatureActe = string.Empty;
            _strNomNotaire = string.Empty;
            _strNomBureau = string.Empty;
            _strNumeroBureau = string.Empty;
            _Publication = ePublication.PUBLIE;
            _ReferencesDePublicite = new cBureauCollection();
            _strVilleNotaire = string.Empty;

            #endregion

            _decPrixAcquisition = -1;
            _bolPrixPartiel = false;
            _Devise = cMoneyWrapper.DefaultMoney;
            // The lot-relations collection receives this instance as its owner.
            _RelationsEffetsRelatifsLots = new cRelationEffetRelatifLotCollection(this);
            _pAttestationsRectificatives = new cAttestationRectificativeCollection();
        }
        /// <summary>
        /// Copies pEffetRelatif into a new instance attached to pParent. pEffetRelatif itself is
        /// not checked and must not be null. The other-dates object and the child collections are
        /// rebuilt through their copy constructors instead of being assigned by reference.
        /// </summary>
        public cEffetRelatif(cEffetRelatifCollection pParent, cEffetRelatif pEffetRelatif)
        {
            #region " Contrôles "

            if (pParent == null) { throw new ArgumentNullException("pParent"); }

            #endregion

            #region " Initialisations "

            _parent = pParent;

            // Keeps the source id instead of drawing a new one, so the copy serializes with the
            // same id attribute; call SetNewId when the ids must differ.
            _i32Id = pEffetRelatif._i32Id;

            _dteDateEffetRelatif = pEffetRelatif._dteDateEffetRelatif;
            _pAutresDatesEffetRelatif = new cAutresDates(pEffetRelatif._pAutresDatesEffetRelatif);
            _strNatureActe = pEffetRelatif._strNatureActe;
            _strNomNotaire = pEffetRelatif._strNomNotaire;
            _strNomBureau = pEffetRelatif._strNomBureau;
            _strNumeroBureau = pEffetRelatif._strNumeroBureau;
            _Publication = pEffetRelatif._Publication;
            _ReferencesDePublicite = new cBureauCollection(pEffetRelatif._ReferencesDePublicite);
            // Rebuilt with this instance as owner, so the copied relations belong to the copy and
            // not to the source.
            _RelationsEffetsRelatifsLots = new cRelationEffetRelatifLotCollection(this, pEffetRelatif._RelationsEffetsRelatifsLots);
            _strVilleNotaire = pEffetRelatif._strVilleNotaire;

            #endregion

            _decPrixAcquisition = pEffetRelatif._decPrixAcquisition;
            _bolPrixPartiel = pEffetRelatif._bolPrixPartiel;
            _Devise = pEffetRelatif._Devise;
            _pAttestationsRectificatives = new cAttestationRectificativeCollection(pEffetRelatif._pAttestationsRectificatives);
        }

        #endregion
        #region " Méthodes publiques "

        /// <summary>
        /// Compares, in order: date, other dates, publication state, publicity references (only
        /// when both are PUBLIE), office name, office number, act nature, notary name and notary
        /// city, and returns the first non-zero result. A null argument returns -1, so a non-null
        /// record sorts before null. The string fields are compared with culture-sensitive
        /// String.CompareTo and are never null, because every setter replaces null with
        /// string.Empty.
        /// </summary>
        public int CompareTo(cEffetRelatif pEffetRelatif)
        {
            // Test null !
            if (pEffetRelatif == null) { return -1; }

            #region " Dates "

            // Date
            int i32CompareDates = dteDateEffetRelatif.CompareTo(pEffetRelatif.dteDateEffetRelatif);
            if (i32CompareDates != 0) { return i32CompareDates; }

            // Autres dates
            int i32CompareAutresDates = pAutresDatesEffetRelatif.CompareTo(pEffetRelatif.pAutresDatesEffetRelatif);
            if (i32CompareAutresDates != 0) { return i32CompareAutresDates; }

            #endregion
            #region " Publication & Organisme de publicité "

            // Ranks the publication states AVANT_1956 first, PUBLIE next and EN_COURS last. For
            // example, if this record is PUBLIE and the other is EN_COURS, neither AVANT_1956 test
            // matches and this record is not EN_COURS, so the final branch returns -1.
            if (Publication != pEffetRelatif.Publication)
            {
                #region " Publication : antérieure à 1956 "

                if (Publication == ePublication.AVANT_1956)
                {
                    return -1;
                }
                else if (pEffetRelatif.Publication == ePublication.AVANT_1956)
                {
                    return 1;
                }

                #endregion
                #region " Publication : en cours de "

                else if (Publication == ePublication.EN_COURS)
                {
                    // This record is EN_COURS and the other is neither AVANT_1956 nor EN_COURS, so
                    // this record sorts after it.
                    return 1;
                }

                #endregion
                #region " Publication : publié "

                else
                {
                    return -1;
                }

                #endregion
            }

            #region " Publication : publié au bureau des hypothèques "

            // Reached only when both states are equal, so both sides are PUBLIE here; references
            // play no part for the other two states.
            if (Publication == ePublication.PUBLIE)
            {
                int i32CompareReferencesDePublicite = ReferencesDePublicite.CompareTo(pEffetRelatif.ReferencesDePublicite);
                if (i32CompareReferencesDePublicite != 0) { return i32CompareReferencesDePublicite; }
            }

            #endregion

            #endregion
            #region " Bureau des hypothèques "

            // Ties reaching this point fall through office name, office number, act nature, notary
            // name and notary city in turn; price, currency, partial-price flag and attestations
            // never enter the comparison.
            int i32CompareBureauxHypotheques = strNomBureau.CompareTo(pEffetRelatif.strNomBureau);
            if (i32CompareBureauxHypotheques != 0) { return i32CompareBureauxHypotheques; }

            int i32CompareNumeroBureauxHypotheques = strNumeroBureau.CompareTo(pEffetRelatif.strNumeroBureau);
            if (i32CompareNumeroBureauxHypotheques != 0) { return i32CompareNumeroBureauxHypotheques; }

            #endregion
            #region " Nature acte "

            int i32CompareNatureActe = strNatureActe.CompareTo(pEffetRelatif.strNatureActe);
            if (i32CompareNatureActe != 0) { return i32CompareNatureActe; }

            #endregion
            #region " Notaire "

            int i32CompareNomNotaire = strNomNotaire.CompareTo(pEffetRelatif.strNomNotaire);
            if (i32CompareNomNotaire != 0) { return i32CompareNomNotaire; }

            int i32CompareVilleNotaire = strVilleNotaire.CompareTo(pEffetRelatif.strVilleNotaire);
            if (i32CompareVilleNotaire != 0) { return i32CompareVilleNotaire; }

            #endregion

            #region " Retour "

            // Every compared field ties; the id is not considered, so two distinct records with
            // identical data compare as equal.
            return 0;

            #endregion
        }
        public bool Equals(cEffetRelatif pEffetRelatif)
        {
            return (CompareTo(pEffetRelatif) == 0);
        }
        /// <summary>
        /// Builds a list of labelled differences between pEffetRelatif and this instance. Each
        /// field pair goes to cComparedValue.GetModifications, which receives the list by ref. In
        /// every call the argument's value comes before this instance's value, and the generic
        /// overloads also receive pStrNumActe. Unlike CompareTo, the diff also covers price,
        /// currency symbol, partial-price flag and rectifying certificates.
        /// </summary>
        public List<cComparedValue> GetModifications(cEffetRelatif pEffetRelatif, string pStrNumActe)
        {
            #region " Contrôles "

            List<cComparedValue> pListeChanges = new List<cComparedValue>();
            // A null argument yields an empty list, not an exception.
            if (pEffetRelatif == null) { return pListeChanges; }

            #endregion

            #region " Nature de l'acte "

            cComparedValue.GetModifications("Nature de l'acte", pEffetRelatif.strNatureActe, strNatureActe, ref pListeChanges);

            #endregion
            #region " Dates "

            // Date de l'acte
            cComparedValue.GetModifications("Date de l'acte", pEffetRelatif.dteDateEffetRelatif, dteDateEffetRelatif, ref pListeChanges);

            // Autres dates de l'acte
            cComparedValue.GetModifications<cAutresDates>("Autres dates de l'acte", pEffetRelatif.pAutresDatesEffetRelatif,
                                                          pAutresDatesEffetRelatif, ref pListeChanges, pStrNumActe);

            #endregion
            #region " Notaire "

            // Nom du notaire
            cComparedValue.GetModifications("Nom du notaire", pEffetRelatif.strNomNotaire, strNomNotaire, ref pListeChanges);

            // Ville du notaire
            cComparedValue.GetModifications("Ville du notaire", pEffetRelatif.strVilleNotaire, strVilleNotaire, ref pListeChanges);

            #endregion
            #region " Bureau des hypothèques "

            // Numéro du bureau
            cComparedValue.GetModifications("N° du bureau d'hypothèques", pEffetRelatif.strNumeroBureau, strNumeroBureau, ref pListeChanges);

            // Nom du bureau
            cComparedValue.GetModifications("Nom du bureau d'hypothèques", pEffetRelatif.strNomBureau, strNomBureau, ref pListeChanges);

            #endregion
            #region " Montant "

            // Prix d'acquisition
            cComparedValue.GetModifications<decimal>("Prix d'acquisition", pEffetRelatif.decPrixAcquisition, decPrixAcquisition, ref pListeChanges, pStrNumActe);

            // Devise
            cComparedValue.GetModifications("Devise", pEffetRelatif.Devise.StrSigle, Devise.StrSigle, ref pListeChanges);

            // Prix partiel
            cComparedValue.GetModifications("Le montant concerne d'autres biens", pEffetRelatif.bolPrixPartiel, bolPrixPartiel, ref pListeChanges);

            #endregion
            #region " Publication "

            // Publication
            cComparedValue.GetModifications<ePublication>("Type de publication", pEffetRelatif.Publication, Publication, ref pListeChanges, pStrNumActe);

            // Références de publicité
            cComparedValue.GetModifications<cBureauCollection>("Références de publicité", pEffetRelatif.ReferencesDePublicite,
                                                               ReferencesDePublicite, ref pListeChanges, pStrNumActe);

            #endregion
            #region " Extensions "

            // Attestations rectificatives
            cComparedValue.GetModifications<cAttestationRectificativeCollection>("Attestations rectificatives", pEffetRelatif.AttestationsRectificatives,
                                                                                 AttestationsRectificatives, ref pListeChanges, pStrNumActe);

            #endregion

            #region " Retour "

            return pListeChanges;

            #endregion
        }
        /// <summary>
        /// Gives this instance the next counter value, for example after copying, so it no longer
        /// shares its source's id.
        /// </summary>
        public void SetNewId()
        {
            _i32Id = _i32NewId;
        }

        #endregion
        #region " Méthodes privées "

        /// <summary>
        /// Encodes the publication state as one letter for the publication attribute: AVANT_1956
        /// becomes A, EN_COURS becomes C, and any other state, PUBLIE included, becomes P.
        /// </summary>
        private static string _PublicationToXmlValue(ePublication pPublication)
        {
            #region " Contrôles "

            if (pPublication == ePublication.AVANT_1956) { return "A"; }
            if (pPublication == ePublication.EN_COURS) { return "C"; }

            #endregion

            return "P";
        }
        /// <summary>
        /// Inverse of _PublicationToXmlValue. Any string other than exactly "A" or "C", including
        /// null or a lower-case letter, becomes PUBLIE.
        /// </summary>
        private static ePublication _XmlValueToPublication(string pStrXmlValue)
        {
            #region " Contrôles "

            if (string.Compare(pStrXmlValue, "A") == 0) { return ePublication.AVANT_1956; }
            if (string.Compare(pStrXmlValue, "C") == 0) { return ePublication.EN_COURS; }

            #endregion

            return ePublication.PUBLIE;
        }

        #endregion
        #region " Propriétés publiques "

        /// <summary>
        /// Assigning null stores a new empty cAutresDates, so dteDerniereDate, CompareTo and
        /// OnSerializing can always dereference this field.
        /// </summary>
        public cAutresDates pAutresDatesEffetRelatif
        {
            get { return _pAutresDatesEffetRelatif; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _pAutresDatesEffetRelatif = new cAutresDates();
                    return;
                }

                #endregion

                _pAutresDatesEffetRelatif = value;
            }
        }
        public DateTime dteDateEffetRelatif
        {
            get { return _dteDateEffetRelatif; }
            set { _dteDateEffetRelatif = value; }
        }
        /// <summary>
        /// DateTime.MinValue marks an absent date: the constructor sets it, and the attribute
        /// helpers use it as the default when reading and writing the date.
        /// </summary>
        public bool bolDateEffetRelatifNotEmpty
        {
            get { return (dteDateEffetRelatif != DateTime.MinValue); }
        }
        /// <summary>
        /// Returns the later of the main date and the latest of the other dates. The main date is
        /// returned only when it is strictly later; otherwise the other-dates value is returned,
        /// and on a tie the two are equal anyway.
        /// </summary>
        public DateTime dteDerniereDate
        {
            get
            {
                DateTime dteDerniereDateAutresDates = _pAutresDatesEffetRelatif.dteDerniereDate;
                if (dteDerniereDateAutresDates < dteDateEffetRelatif)
                {
                    return dteDateEffetRelatif;
                }
                else
                {
                    return dteDerniereDateAutresDates;
                }
            }
        }
        public cMoney Devise
        {
            get { return _Devise; }
            set
            {
                #region " Contrôles "

                // Null falls back to cMoneyWrapper.DefaultMoney, keeping Devise non-null for the
                // StrCode and StrSigle reads in OnSerializing and GetModifications.
                if (value == null)
                {
                    _Devise = cMoneyWrapper.DefaultMoney;
                    return;
                }

                #endregion

                _Devise = value;
            }
        }
        public int i32Id
        {
            get { return _i32Id; }
        }
        /// <summary>
        /// The setter only raises the counter: with the counter at 7, setting 3 is ignored, while
        /// setting 10 makes the next new id 10. Raising it past the ids read from XML keeps ids
        /// drawn later above them.
        /// </summary>
        public static int i32NextAvailableId
        {
            get { return _i32NextAvailableId; }
            set
            {
                if (value > _i32NextAvailableId) { _i32NextAvailableId = value; }
            }
        }
        /// <summary>
        /// Post-increment: every read consumes one id and advances the counter by one.
        /// </summary>
        private static int _i32NewId
        {
            get { return _i32NextAvailableId++; }
        }
        /// <summary>
        /// This setter and the other string setters turn null into string.Empty, keeping these
        /// fields non-null for CompareTo and the attribute helpers.
        /// </summary>
        public string strNatureActe
        {
            get { return _strNatureActe; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _strNatureActe = string.Empty;
                    return;
                }

                #endregion

                _strNatureActe = value;
            }
        }
        public string strNomBureau
        {
            get { return _strNomBureau; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _strNomBureau = string.Empty;
                    return;
                }

                #endregion

                _strNomBureau = value;
            }
        }
        public string strNomNotaire
        {
            get { return _strNomNotaire; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _strNomNotaire = string.Empty;
                    return;
                }

                #endregion

                _strNomNotaire = value;
            }
        }
        public string strNumeroBureau
        {
            get { return _strNumeroBureau; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _strNumeroBureau = string.Empty;
                    return;
                }

                #endregion

                _strNumeroBureau = value;
            }
        }
        public cEffetRelatifCollection Parent
        {
            get { return _parent; }
        }
        /// <summary>
        /// No range check is made on assignment; -1 is the value a new record starts with.
        /// </summary>
        public decimal decPrixAcquisition
        {
            get { return _decPrixAcquisition; }
            set { _decPrixAcquisition = value; }
        }
        public bool bolPrixPartiel
        {
            get { return _bolPrixPartiel; }
            set { _bolPrixPartiel = value; }
        }
        public ePublication Publication
        {
            get { return _Publication; }
            set { _Publication = value; }
        }
        public string strVilleNotaire
        {
            get { return _strVilleNotaire; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _strVilleNotaire = string.Empty;
                    return;
                }

                #endregion

                _strVilleNotaire = value;
            }
        }
        public cAttestationRectificativeCollection AttestationsRectificatives
        {
            get { return _pAttestationsRectificatives; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _pAttestationsRectificatives = new cAttestationRectificativeCollection();
                    return;
                }

                #endregion

                _pAttestationsRectificatives = value;
            }
        }
        public cBureauCollection ReferencesDePublicite
        {
            get { return _ReferencesDePublicite; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _ReferencesDePublicite = new cBureauCollection();
                    return;
                }

                #endregion

                _ReferencesDePublicite = value;
            }
        }
        public cRelationEffetRelatifLotCollection RelationsEffetsRelatifsLots
        {
            get { return _RelationsEffetsRelatifsLots; }
            set
            {
                #region " Contrôles "

                if (value == null)
                {
                    _RelationsEffetsRelatifsLots = new cRelationEffetRelatifLotCollection(this);
                    return;
                }

                #endregion

                // The assigned collection is not stored itself: a new collection owned by this
                // instance is built from it, so the getter returns a different object than the one
                // assigned.
                _RelationsEffetsRelatifsLots = new cRelationEffetRelatifLotCollection(this, value);
            }
        }
        public override string TagName
        {
            get { return TAGNAME; }
        }

        #endregion
        #region " Méthodes protégées "

        /// <summary>
        /// Writes the scalar fields as attributes, then the child collections as child nodes.
        /// Rectifying certificates are written only when the publication state is not AVANT_1956,
        /// and publicity references only when it is PUBLIE, each only if the collection is
        /// non-empty. Lot relations are written whenever there are any. OnDeserializing looks for
        /// the certificate and reference nodes whatever the state.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // ID
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.ID, _i32Id);

            // Nature acte
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NATURE_ACTE, strNatureActe, false);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM_NOTAIRE, strNomNotaire, false);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.VILLE_NOTAIRE, strVilleNotaire, false);

            // Dates
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE_EFFET_RELATIF, dteDateEffetRelatif, false, false, DateTime.MinValue);
            // The other dates are written as their ToString text, which OnDeserializing hands back
            // to the cAutresDates string constructor.
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.AUTRES_DATES_EFFET_RELATIF, pAutresDatesEffetRelatif.ToString(), false);
            // The derived latest date is written only when it is not DateTime.MinValue, and
            // OnDeserializing never reads it back. The "/" in the dd/MM/yyyy pattern is replaced
            // by the current culture's date separator.
            if (dteDerniereDate != DateTime.MinValue) { AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DERNIERE_DATE_EFFET_RELATIF, dteDerniereDate.ToString("dd/MM/yyyy"), false); }

            // Publication
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PUBLICATION, _PublicationToXmlValue(Publication));
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUMERO_BUREAU, strNumeroBureau, false);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM_BUREAU, strNomBureau, false);

            // Montants
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PRIX_ACQUISITION, decPrixAcquisition, false, -1, 2);
            // The currency is written by its code, while GetModifications compares its symbol.
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DEVISE, Devise.StrCode);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PRIX_PARTIEL, bolPrixPartiel, false, false);

            // Publication
            if (_Publication != ePublication.AVANT_1956)
            {
                // Extensions
                if (AttestationsRectificatives.Count > 0) { AttestationsRectificatives.Serialize(pSerialisedNode); }

                // Publié ?
                if (_Publication == ePublication.PUBLIE)
                {
                    // Références de publicité
                    if (ReferencesDePublicite.Count > 0) { ReferencesDePublicite.Serialize(pSerialisedNode); }
                }
            }

            // Relations relatifs - lots
            if (RelationsEffetsRelatifsLots.Count > 0) { RelationsEffetsRelatifsLots.Serialize(pSerialisedNode); }
        }
        /// <summary>
        /// Restores the fields written by OnSerializing. The id is taken straight from the
        /// attribute without touching the shared counter, so code loading records must raise
        /// i32NextAvailableId above the highest id read if new ids are not to collide with them.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // ID effet relatif                               
            _i32Id = i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.ID);

            // Nature acte
            strNatureActe = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NATURE_ACTE, string.Empty);
            strNomNotaire = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM_NOTAIRE, string.Empty);
            strVilleNotaire = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.VILLE_NOTAIRE, string.Empty);

            // Dates
            dteDateEffetRelatif = dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE_EFFET_RELATIF, DateTime.MinValue);
            // A new cAutresDates is built from the attribute text, with string.Empty as the
            // default when the attribute is absent.
            pAutresDatesEffetRelatif = new cAutresDates(strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.AUTRES_DATES_EFFET_RELATIF, string.Empty));

            // Publication
            Publication = _XmlValueToPublication(strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PUBLICATION));
            strNumeroBureau = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUMERO_BUREAU, string.Empty);
            strNomBureau = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM_BUREAU, string.Empty);

            // Montants
            decPrixAcquisition = decGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PRIX_ACQUISITION, -1, 2);
            // The attribute value is first passed unchanged to cMoneyWrapper.GetMoney.
            string strSigle = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DEVISE);
            _Devise = cMoneyWrapper.GetMoney(strSigle);
            // If GetMoney finds nothing, the symbols "€" and "F" are mapped to the codes EUR and
            // FRF and looked up again; anything still unresolved falls back to DefaultMoney.
            if (_Devise == null)
            {
                if (string.Compare(strSigle, "€") == 0)
                {
                    _Devise = cMoneyWrapper.GetMoney("EUR");
                }
                else if (string.Compare(strSigle, "F") == 0)
                {
                    _Devise = cMoneyWrapper.GetMoney("FRF");
                }

                if (_Devise == null) { _Devise = cMoneyWrapper.DefaultMoney; }
            }
            bolPrixPartiel = bolGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PRIX_PARTIEL, false);

            #region " Extensions "

            // Each child collection is replaced with a fresh empty one before Deserialize, so
            // entries from an earlier state of this object do not carry over; the child node is
            // looked up by name directly under this element.
            AttestationsRectificatives = new cAttestationRectificativeCollection();
            AttestationsRectificatives.Deserialize(pDeserialisedNode.SelectSingleNode("attestations"), false);

            #endregion
            #region " Références de publicité "

            ReferencesDePublicite = new cBureauCollection();
            ReferencesDePublicite.Deserialize(pDeserialisedNode.SelectSingleNode("bureaux-hypotheques"), false);

            #endregion

            // Relations relatifs - lots
            RelationsEffetsRelatifsLots = new cRelationEffetRelatifLotCollection(this);
            // The property setter wraps the assigned empty collection in another new collection
            // owned by this instance; Deserialize then fills the collection the getter returns.
            RelationsEffetsRelatifsLots.Deserialize(pDeserialisedNode.SelectSingleNode("relations-effets-relatifs-lots"), false);
        }

        #endregion
    }
}
