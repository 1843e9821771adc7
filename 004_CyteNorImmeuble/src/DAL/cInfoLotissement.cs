/*
 * Holds the subdivision data attached to one cImmeuble and maps it to and from an
 * "info-lotissement" XML element through the cSerializeBase overrides OnSerializing and
 * OnDeserializing. String fields are kept non-null by their setters, and dates use
 * DateTime.MinValue from DEFAULT_VALUES to mean "not entered"; IsEmpty, the bol...NotEmpty
 * properties and both serialization methods rely on that. The subdivision name and number are
 * hidden and cleared whenever the parent's Nature is Lotissement, or is Lot inside a complex
 * parent of nature Lotissement. GetModifications compares a previous instance with this one, field
 * by field, into a list of cComparedValue. Deserialization also accepts an older layout in which
 * one publication reference was stored as flat attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Classe permetant le stockage des informations d'un lotissement.
    /// </summary>
    /// <remarks>CyteNor.Immeuble</remarks>
    public class cInfoLotissement
        : cSerializeBase, IModificationsLister<cInfoLotissement>
    {
        /// <summary>
        /// Le nom de l'élément xml.
        /// </summary>
        public const string TAGNAME = "info-lotissement";

        /// <summary>
        /// Classe comportant la liste des attribut de la balise "info-lotissement".
        /// </summary>
        public struct ATTRIBUTES
        {
            /// <summary>
            /// Each constant is an XML attribute name used both when writing in OnSerializing and
            /// when reading in OnDeserializing, so changing a value stops existing documents from
            /// being read back into that field.
            /// </summary>
            public const string DATE_ARRETE_MUNICIPAL = "date-arrete-municipal";

            public const string DATE_CAHIER_CHARGES = "date-cahier-charges";

            public const string DATE_DEPOT = "date-depot";

            /// <summary>
            /// The same constant is used in both directions, so the attribute name on disk is
            /// exactly this string value, whatever the constant's name says.
            /// </summary>
            public const string DATE_STATUTS_ASSOCIATION_SYNDICALES = "date-statuts-association-syndicale";

            /// <summary>
            /// Attribute holding the free text of the cahier des charges; its date is stored
            /// separately under DATE_CAHIER_CHARGES.
            /// </summary>
            public const string CAHIER_CHARGES = "cahier-charges";

            public const string DELIVRE_PAR = "delivre-par";

            /// <summary>
            /// Name and number of the CDC deposit office are stored as two separate attributes,
            /// here and under NUMERO_BUREAU_DEPOT_CDC.
            /// </summary>
            public const string NOM_BUREAU_DEPOT_CDC = "nom-bureau-depot-cdc";

            public const string NOM_DEPOSITAIRE = "nom-depositaire";

            /// <summary>
            /// Written and read through the strNomLotissement property, so its value depends on the
            /// parent's nature at that moment.
            /// </summary>
            public const string NOM_LOTISSEMENT = "nom-lotissement";

            public const string NUMERO_BUREAU_DEPOT_CDC = "num-bureau-depot-cdc";

            /// <summary>
            /// Like NOM_LOTISSEMENT, this is written and read through a property that blanks it for
            /// some parent natures.
            /// </summary>
            public const string NUMERO_LOTISSEMENT = "numero-lotissement";

            public const string SOUS_LE_NUMERO = "sous-le-numero";

            /// <summary>
            /// Text of the association syndicale statutes; its date goes under
            /// DATE_STATUTS_ASSOCIATION_SYNDICALES.
            /// </summary>
            public const string STATUTS_ASSOCIATION_SYNDICALE = "statuts-association-syndicale";

            public const string VILLE_DEPOSITAIRE = "ville-depositaire";
        }

        /// <summary>
        /// Sentinel dates meaning "no date entered". They are static properties rather than
        /// constants because a DateTime cannot be a C# const. The constructor, IsEmpty, the
        /// bol...NotEmpty properties, OnSerializing and the OnDeserializing fallbacks all compare
        /// against these values, so changing one changes what counts as an empty date everywhere.
        /// </summary>
        public struct DEFAULT_VALUES
        {
            /// <summary>
            /// DateTime.MinValue is the smallest value DateTime can hold, so no real date entered
            /// by a user will equal it.
            /// </summary>
            public static DateTime DATE_ARRETE_MUNICIPAL
            {
                get
                {
                    return DateTime.MinValue;
                }
            }

            public static DateTime DATE_CAHIER_CHARGES
            {
                get
                {
                    return DateTime.MinValue;
                }
            }

            public static DateTime DATE_DEPOT
            {
                get
                {
                    return DateTime.MinValue;
                }
            }

            public static DateTime DATE_STATUTS_ASSOCIATION_SYNDICALES
            {
                get
                {
                    return DateTime.MinValue;
                }
            }
        }

        #region Private varaibles

        /// <summary>
        /// Date de l'arrêté municipal.
        /// </summary>
        private DateTime _dteDateArrete;

        /// <summary>
        /// Date du cahier des charges du lotissement.
        /// </summary>
        private DateTime _dteDateCahierCharges;

        /// <summary>
        /// Date du dépôt de la demande.
        /// </summary>
        private DateTime _dteDateDepot;

        /// <summary>
        /// Date of the association syndicale statutes;
        /// DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES means it is unset.
        /// </summary>
        private DateTime _dteDateStatutsAssociationSyndicale;

        /// <summary>
        /// Attestations rectificatives du cahier des charges du lotissement ou du permis d'aménager de son multi propriété.
        /// </summary>
        private cAttestationRectificativeCollection _AttestationsRectificatives;

        /// <summary>
        /// Modificatifs du lotissement.
        /// </summary>
        private cModificatifCollection _Modificatifs;

        /// <summary>
        /// Le cahier des charges du lotissement.
        /// </summary>
        private string _strCahierCharges;

        /// <summary>
        /// Le lotissement est délivré par.
        /// </summary>
        private string _strDelivrePar;

        /// <summary>
        /// Le nom du bureau de dépôt au CDC le plus proche.
        /// </summary>
        private string _strNomBureauDepotCDC;

        /// <summary>
        /// Le nom du dépositaire.
        /// </summary>
        private string _strNomDepositaire;

        /// <summary>
        /// Le nom du lotissement.
        /// </summary>
        private string _strNomLotissement;

        /// <summary>
        /// Le numéro du bureau de dépôt au CDC le plus proche.
        /// </summary>
        private string _strNumeroBureauDepotCDC;

        /// <summary>
        /// Le numéro de lotissement.
        /// </summary>
        private string _strNumeroLotissement;

        /// <summary>
        /// Contenanu sous le numéro.
        /// </summary>
        private string _strSousLeNumero;

        /// <summary>
        /// Text of the association syndicale statutes; never null, because the constructor sets it
        /// to empty and the setter turns null into empty.
        /// </summary>
        private string _strStatutsAssociationSyndicale;

        /// <summary>
        /// La ville d'enregistrement du lotissement.
        /// </summary>
        private string _strVilleDepositaire;

        /// <summary>
        /// Immeuble propriétaire des informations de lotissement.
        /// </summary>
        private cImmeuble _parent;

        /// <summary>
        /// Références de publicité foncière du lotissement.
        /// </summary>
        private cBureauCollection _ReferencesDePublicite;

        #endregion

        #region Constructor
        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="cInfoLotissement"/>.
        /// </summary>
        public cInfoLotissement( cImmeuble pParent )
        {
            // Precondition: the parent must not be null. The assert only runs in debug builds, and
            // strNomLotissement and strNumeroLotissement read _parent.Nature on every get and set.
            System.Diagnostics.Debug.Assert(pParent != null);

            this._parent = pParent;

            // Every date starts at its sentinel, so a freshly built instance reports IsEmpty() as
            // true and each bol...NotEmpty property as false.
            this._dteDateArrete = DEFAULT_VALUES.DATE_ARRETE_MUNICIPAL;
            this._dteDateCahierCharges = DEFAULT_VALUES.DATE_CAHIER_CHARGES;
            this._dteDateDepot = DEFAULT_VALUES.DATE_DEPOT;
            this._dteDateStatutsAssociationSyndicale = DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES;

            // Strings start as empty rather than null, which matches what the setters store for
            // null. Comparisons, IsNullOrEmpty checks and serialization therefore see the same
            // value for "nothing entered".
            this._strCahierCharges = string.Empty;
            this._strDelivrePar = string.Empty;
            this._strNomBureauDepotCDC = string.Empty;
            this._strNomDepositaire = string.Empty;
            this._strNomLotissement = string.Empty;
            this._strNumeroBureauDepotCDC = string.Empty;
            this._strNumeroLotissement = string.Empty;
            this._strSousLeNumero = string.Empty;
            this._strStatutsAssociationSyndicale = string.Empty;
            this._strVilleDepositaire = string.Empty;

            // The three collections are created here because IsEmpty, bolPublie and OnSerializing
            // read their Count without checking for null.
            this._AttestationsRectificatives = new cAttestationRectificativeCollection();
            this._ReferencesDePublicite = new cBureauCollection();
            this._Modificatifs = new cModificatifCollection();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="cInfoLotissement"/> à partir d'une autre instance.
        /// </summary>
        public cInfoLotissement( cInfoLotissement pInfoLotissement, cImmeuble pParent )
        {
            // Copy constructor: the source and the new parent must both be non-null, and the
            // asserts check this only in debug builds.
            System.Diagnostics.Debug.Assert(pInfoLotissement != null);
            System.Diagnostics.Debug.Assert(pParent != null);

            // The copy takes the parent passed in, not the source's parent. Its name and number
            // getters therefore follow the new parent's nature.
            this._parent = pParent;

            // Fields are copied directly and bypass the setters. A name or number that the new
            // parent's nature would clear is still copied, but the getters keep hiding it.
            this._dteDateArrete = pInfoLotissement._dteDateArrete;
            this._dteDateCahierCharges = pInfoLotissement._dteDateCahierCharges;
            this._dteDateDepot = pInfoLotissement._dteDateDepot;
            this._dteDateStatutsAssociationSyndicale = pInfoLotissement._dteDateStatutsAssociationSyndicale;

            // Strings are immutable in .NET, so sharing these references with the source cannot
            // let a later change to one instance alter the other.
            this._strCahierCharges = pInfoLotissement._strCahierCharges;
            this._strDelivrePar = pInfoLotissement._strDelivrePar;
            this._strNomBureauDepotCDC = pInfoLotissement._strNomBureauDepotCDC;
            this._strNomDepositaire = pInfoLotissement._strNomDepositaire;
            this._strNomLotissement = pInfoLotissement._strNomLotissement;
            this._strNumeroBureauDepotCDC = pInfoLotissement._strNumeroBureauDepotCDC;
            this._strNumeroLotissement = pInfoLotissement._strNumeroLotissement;
            this._strSousLeNumero = pInfoLotissement._strSousLeNumero;
            this._strStatutsAssociationSyndicale = pInfoLotissement._strStatutsAssociationSyndicale;
            this._strVilleDepositaire = pInfoLotissement._strVilleDepositaire;

            // Each list becomes a new collection object built from the source's list. Adding to or
            // removing from the copy's lists does not touch the source's list objects.
            this._ReferencesDePublicite = new cBureauCollection(pInfoLotissement._ReferencesDePublicite);
            this._AttestationsRectificatives = new cAttestationRectificativeCollection(pInfoLotissement._AttestationsRectificatives);
            this._Modificatifs = new cModificatifCollection(pInfoLotissement._Modificatifs);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Retourne la liste des modifications apportées à ces informations de lotissement.
        /// </summary>
        /// <param name="pInfoLotissement">Informations de lotissement précédentes.</param>
        /// <returns>La liste des modifications apportées.</returns>
        public List<cComparedValue> GetModifications(cInfoLotissement pInfoLotissement, string pStrNumActe)
        {
            // A new list is always returned, never null, so callers can test Count directly.
            List<cComparedValue> lstModifs = new List<cComparedValue>();

            // With no previous instance, nothing is compared and the empty list is returned. A
            // first entry therefore reports no modifications at all, not every field as new.
            if (pInfoLotissement != null)
            {
                // Each call gets a French display label, the previous value, then the current
                // value, and adds its result to lstModifs through ref. The list order follows the
                // order of these calls. Name and number are read through their getters on both
                // instances, so each instance's own parent nature decides whether an empty string
                // is compared.
                cComparedValue.GetModifications("N° du lot", pInfoLotissement.strNumeroLotissement, this.strNumeroLotissement, ref lstModifs);
                cComparedValue.GetModifications("Dénomination", pInfoLotissement.strNomLotissement, this.strNomLotissement, ref lstModifs);
                // Dates are compared as DateTime values. An unset date is DateTime.MinValue on
                // either side, so going from unset to a real date appears as a change of this
                // value.
                cComparedValue.GetModifications("Date de l'arrêté municipal", pInfoLotissement.dteDateArrete, this.dteDateArrete, ref lstModifs);
                cComparedValue.GetModifications("Arrêté municipal délivré par", pInfoLotissement.strDelivrePar, this.strDelivrePar, ref lstModifs);
                cComparedValue.GetModifications("N° d'arrêté municipal", pInfoLotissement.strSousLeNumero, this.strSousLeNumero, ref lstModifs);
                cComparedValue.GetModifications("Date du cahier des charges", pInfoLotissement.dteDateCahierCharges, this.dteDateCahierCharges, ref lstModifs);
                cComparedValue.GetModifications("Cahier des charges", pInfoLotissement.strCahierCharges, this.strCahierCharges, ref lstModifs);
                cComparedValue.GetModifications("Date des statuts de l'association syndicale", pInfoLotissement.dteDateStatutsAssociationSyndicale, this.dteDateStatutsAssociationSyndicale, ref lstModifs);
                cComparedValue.GetModifications("Statuts de l'association syndicale", pInfoLotissement.strStatutsAssociationSyndicale, this.strStatutsAssociationSyndicale, ref lstModifs);
                cComparedValue.GetModifications("Date du dépôt des pièces", pInfoLotissement.dteDateDepot, this.dteDateDepot, ref lstModifs);
                cComparedValue.GetModifications("Nom du dépositaire", pInfoLotissement.strNomDepositaire, this.strNomDepositaire, ref lstModifs);
                cComparedValue.GetModifications("Ville du dépositaire", pInfoLotissement.strVilleDepositaire, this.strVilleDepositaire, ref lstModifs);
                cComparedValue.GetModifications("N° du bureau d'hypothèques", pInfoLotissement.strNumeroBureauDepotCDC, this.strNumeroBureauDepotCDC, ref lstModifs);
                cComparedValue.GetModifications("Nom du bureau d'hypothèques", pInfoLotissement.strNomBureauDepotCDC, this.strNomBureauDepotCDC, ref lstModifs);
                // The three collection comparisons also receive pStrNumActe, which the scalar
                // comparisons above do not get.
                cComparedValue.GetModifications("Références de publicité", pInfoLotissement.ReferencesDePublicite, this.ReferencesDePublicite, ref lstModifs, pStrNumActe);
                cComparedValue.GetModifications("Attestations rectificatives", pInfoLotissement.AttestationsRectificatives, this.AttestationsRectificatives, ref lstModifs, pStrNumActe);
                cComparedValue.GetModifications("Modificatifs", pInfoLotissement.Modificatifs, this.Modificatifs, ref lstModifs, pStrNumActe);
            }

            return lstModifs;
        }

        /// <summary>
        /// Regarde s'il y a des valeurs dans l'objet.
        /// </summary>
        public bool IsEmpty()
        {
            // Returns false at the first field holding a value and true only when none of the
            // checks below finds one. Strings count as set when non-empty, dates when they differ
            // from their sentinel, and collections when Count > 0. For example, an instance with
            // only dteDateDepot filled in passes every string check and stops at the date-depot
            // test with false. Name and number are read through their getters, so a parent nature
            // that hides them means they never make the object non-empty.
            if (!string.IsNullOrEmpty(this.strNumeroLotissement))
                return false;
            if (!string.IsNullOrEmpty(this.strNomLotissement))
                return false;
            // Compares against the same sentinel used by bolDateArreteNotEmpty, so the two always
            // agree about this date.
            if (this.dteDateArrete != DEFAULT_VALUES.DATE_ARRETE_MUNICIPAL)
                return false;
            if (!string.IsNullOrEmpty(this.strDelivrePar))
                return false;
            if (!string.IsNullOrEmpty(this.strSousLeNumero))
                return false;
            if (this.dteDateCahierCharges != DEFAULT_VALUES.DATE_CAHIER_CHARGES)
                return false;
            if (!string.IsNullOrEmpty(this.strCahierCharges))
                return false;
            if (this.dteDateStatutsAssociationSyndicale != DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES)
                return false;
            if (!string.IsNullOrEmpty(this.strStatutsAssociationSyndicale))
                return false;
            if (this.dteDateDepot != DEFAULT_VALUES.DATE_DEPOT)
                return false;
            if (!string.IsNullOrEmpty(this.strNomDepositaire))
                return false;
            if (!string.IsNullOrEmpty(this.strNumeroBureauDepotCDC))
                return false;
            if (!string.IsNullOrEmpty(this.strVilleDepositaire))
                return false;
            // Collection checks come last. An instance whose only content is one publication
            // reference is still not empty.
            if (this.ReferencesDePublicite.Count > 0)
                return false;
            if (this.AttestationsRectificatives.Count > 0)
                return false;
            if (this.Modificatifs.Count > 0)
                return false;
            return true;
        } 
        #endregion

        #region Public properties
        /// <summary>
        /// Liste des attestations rectificatives.
        /// </summary>
        public cAttestationRectificativeCollection AttestationsRectificatives
        {
            // Returns the live collection, so items added through this getter change this object
            // directly.
            get
            {
                return _AttestationsRectificatives;
            }
            // Null becomes a new empty collection, so Count reads elsewhere never meet null. Any
            // other value is stored as the same object, unlike the ReferencesDePublicite and
            // Modificatifs setters, which build a new collection from value.
            set
            {
                if (value == null)
                    _AttestationsRectificatives = new cAttestationRectificativeCollection();
                else
                    _AttestationsRectificatives = value;
            }
        }

        /// <summary>
        /// True once a real arrêté date has been set. A fresh instance, or one given
        /// DateTime.MinValue, gives false.
        /// </summary>
        public bool bolDateArreteNotEmpty
        {
            get
            {
                return dteDateArrete != DEFAULT_VALUES.DATE_ARRETE_MUNICIPAL;
            }
        }

        /// <summary>
        /// Same test as IsEmpty uses for this date: anything other than the sentinel counts as
        /// entered.
        /// </summary>
        public bool bolDateCahierChargesNotEmpty
        {
            get
            {
                return dteDateCahierCharges != DEFAULT_VALUES.DATE_CAHIER_CHARGES;
            }
        }

        /// <summary>
        /// False while dteDateDepot still holds the DEFAULT_VALUES.DATE_DEPOT sentinel.
        /// </summary>
        public bool bolDateDepotNotEmpty
        {
            get
            {
                return dteDateDepot != DEFAULT_VALUES.DATE_DEPOT;
            }
        }

        /// <summary>
        /// True when at least one publication reference is held. It looks at the collection only,
        /// not at any date or number field.
        /// </summary>
        public bool bolPublie
        {
            get
            {
                return this.ReferencesDePublicite.Count > 0;
            }
        }

        /// <summary>
        /// Same sentinel comparison as the other bol...NotEmpty properties, applied to the statutes
        /// date.
        /// </summary>
        public bool bolDateStatutsAssociationSyndicaleNotEmpty
        {
            get
            {
                return dteDateStatutsAssociationSyndicale != DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES;
            }
        }
        #region ATTRIBUTES
        /// <summary>
        /// Date de l'arrêté municipal.
        /// </summary>
        public DateTime dteDateArrete
        {
            // The date setters accept any value unchanged. Assigning DateTime.MinValue is how a
            // caller clears a date back to "not entered".
            get
            {
                return this._dteDateArrete;
            }
            set
            {
                this._dteDateArrete = value;
            }
        }

        /// <summary>
        /// Date du cahier des charges du lotissement.
        /// </summary>
        public DateTime dteDateCahierCharges
        {
            // No check is done on the value; the sentinel is the only value treated as "not
            // entered".
            get
            {
                return this._dteDateCahierCharges;
            }
            set
            {
                this._dteDateCahierCharges = value;
            }
        }

        /// <summary>
        /// Date du dépôt de la demande.
        /// </summary>
        public DateTime dteDateDepot
        {
            // The getter returns the stored value as is.
            get
            {
                return this._dteDateDepot;
            }
            set
            {
                this._dteDateDepot = value;
            }
        }

        /// <summary>
        /// Date du dépôt des statuts de l'association syndicale.
        /// </summary>
        public DateTime dteDateStatutsAssociationSyndicale
        {
            // Plain storage; emptiness is judged elsewhere by comparison with
            // DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES.
            get
            {
                return this._dteDateStatutsAssociationSyndicale;
            }
            set
            {
                this._dteDateStatutsAssociationSyndicale = value;
            }
        }

        /// <summary>
        /// Read-only: the parent is fixed by the constructor. It is the object whose Nature drives
        /// the name and number properties.
        /// </summary>
        public cImmeuble Parent
        {
            get
            {
                return this._parent;
            }
        }

        /// <summary>
        /// Le cahier des charges du lotissement.
        /// </summary>
        public string strCahierCharges
        {
            // The getter returns the stored value, which the setter keeps non-null.
            get
            {
                return this._strCahierCharges;
            }
            set
            {
                // Null is stored as string.Empty, so the field is never null after construction or
                // assignment.
                this._strCahierCharges = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Le lotissement est délivré par.
        /// </summary>
        public string strDelivrePar
        {
            // The getter returns the stored value unchanged.
            get
            {
                return this._strDelivrePar;
            }
            set
            {
                // Same null-to-empty rule as the other string setters.
                this._strDelivrePar = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Le nom du bureau de dépôt au CDC le plus proche.
        /// </summary>
        public string strNomBureauDepotCDC
        {
            // The getter returns the stored value unchanged.
            get
            {
                return this._strNomBureauDepotCDC;
            }
            set
            {
                // Null is stored as string.Empty.
                this._strNomBureauDepotCDC = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Le nom du dépositaire.
        /// </summary>
        public string strNomDepositaire
        {
            // The getter returns the stored value unchanged.
            get
            {
                return this._strNomDepositaire;
            }
            set
            {
                // Null is stored as string.Empty.
                this._strNomDepositaire = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Le nom du lotissement.
        /// </summary>
        public string strNomLotissement
        {
            // Returns empty when the parent is itself a Lotissement, or is a Lot whose
            // ImmeubleComplexeParent is a Lotissement. Otherwise it returns the stored name. For
            // example, a parent of nature Lot inside a Lotissement gives "" even if a name was
            // copied in by the copy constructor. When the parent's nature is Lot, _parent.Lot and
            // its ImmeubleComplexeParent are dereferenced, so both must be present.
            get
            {
                if (_parent.Nature == eNatureImmeuble.Lotissement ||
                   (_parent.Nature == eNatureImmeuble.Lot && _parent.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement))
                    return string.Empty;
                else
                    return this._strNomLotissement;
            }
            // Under the same condition, the value passed in is discarded and the field is cleared,
            // so setting and then reading gives "". For any other nature, null is stored as empty.
            set
            {
                if (_parent.Nature == eNatureImmeuble.Lotissement ||
                   (_parent.Nature == eNatureImmeuble.Lot && _parent.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement))
                    _strNomLotissement = string.Empty;
                else
                    this._strNomLotissement = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Le numéro du bureau de dépôt au CDC le plus proche.
        /// </summary>
        public string strNumeroBureauDepotCDC
        {
            // The getter returns the stored value unchanged.
            get
            {
                return this._strNumeroBureauDepotCDC;
            }
            set
            {
                // Null is stored as string.Empty.
                this._strNumeroBureauDepotCDC = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Le numéro de lotissement.
        /// </summary>
        public string strNumeroLotissement
        {
            // Same visibility rule as strNomLotissement: empty for a Lotissement parent or for a
            // Lot inside a Lotissement, otherwise the stored number.
            get
            {
                if (_parent.Nature == eNatureImmeuble.Lotissement ||
                   (_parent.Nature == eNatureImmeuble.Lot && _parent.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement))
                    return string.Empty;
                else
                    return this._strNumeroLotissement;
            }
            // Under that condition the value is discarded and the field is cleared. Otherwise null
            // becomes empty.
            set
            {
                if (_parent.Nature == eNatureImmeuble.Lotissement ||
                   (_parent.Nature == eNatureImmeuble.Lot && _parent.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement))
                    _strNumeroLotissement = string.Empty;
                else
                    this._strNumeroLotissement = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Contenanu sous le numéro.
        /// </summary>
        public string strSousLeNumero
        {
            // The getter returns the stored value unchanged.
            get
            {
                return this._strSousLeNumero;
            }
            set
            {
                // Null is stored as string.Empty.
                this._strSousLeNumero = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Text of the association syndicale statutes; read by IsEmpty, GetModifications and
        /// serialization.
        /// </summary>
        public string strStatutsAssociationSyndicale
        {
            get
            {
                return this._strStatutsAssociationSyndicale;
            }
            set
            {
                // Null is stored as string.Empty.
                this._strStatutsAssociationSyndicale = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// La ville d'enregistrement du lotissement.
        /// </summary>
        public string strVilleDepositaire
        {
            // The getter returns the stored value unchanged.
            get
            {
                return this._strVilleDepositaire;
            }
            set
            {
                // Null is stored as string.Empty.
                this._strVilleDepositaire = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Liste des références de publications.
        /// </summary>
        public cBureauCollection ReferencesDePublicite
        {
            // Returns the live collection. bolPublie and IsEmpty read its Count.
            get
            {
                return _ReferencesDePublicite;
            }
            // Null becomes a new empty collection. Otherwise the field gets a new collection
            // object built from value, so later Add or Remove on the caller's collection object
            // does not reach this one.
            set
            {
                if (value == null)
                    _ReferencesDePublicite = new cBureauCollection();
                else
                    _ReferencesDePublicite = new cBureauCollection(value);
            }
        }

        /// <summary>
        /// Liste des modificatifs du lotissement.
        /// </summary>
        public cModificatifCollection Modificatifs
        {
            // Returns the live collection, so changes made through it affect this instance.
            get
            {
                return _Modificatifs;
            }
            // Same rule as ReferencesDePublicite: null becomes empty, and any other value is
            // wrapped in a new collection object.
            set
            {
                if (value == null)
                    _Modificatifs = new cModificatifCollection();
                else
                    _Modificatifs = new cModificatifCollection(value);
            }
        }
        #endregion

        #endregion

        #region cSerializeBase members

        /// <summary>
        /// Le nom du tagName.
        /// </summary>
        /// <value>The name of the tag.</value>
        public override string TagName
        {
            // The base serializer uses this name for the element it creates or reads.
            get
            {
                return TAGNAME;
            }
        }

        /// <summary>
        /// Méthode permettant la sérialization :
        /// Ajout des attributs et des informations au schéma XML spécifique à la classe dérivée.
        /// </summary>
        /// <param name="pSerialisedNode">Le noeud ou l'on veut inserer les informations.</param>
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            // Values are read through the property getters, so name and number are written as
            // empty when the parent's nature hides them. Strings all pass false as the last
            // argument. Each date passes its sentinel as the default argument, the same sentinel
            // OnDeserializing falls back to when the attribute is missing.
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUMERO_LOTISSEMENT, this.strNumeroLotissement, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM_LOTISSEMENT, this.strNomLotissement, false);
            // A date call takes two flags and the sentinel default, not the single flag used by
            // string attributes.
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE_ARRETE_MUNICIPAL, this.dteDateArrete, false, false, DEFAULT_VALUES.DATE_ARRETE_MUNICIPAL);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DELIVRE_PAR, this.strDelivrePar, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.SOUS_LE_NUMERO, this.strSousLeNumero, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE_CAHIER_CHARGES, this.dteDateCahierCharges, false, false, DEFAULT_VALUES.DATE_CAHIER_CHARGES);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.CAHIER_CHARGES, this.strCahierCharges, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE_STATUTS_ASSOCIATION_SYNDICALES, this.dteDateStatutsAssociationSyndicale, false, false, DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.STATUTS_ASSOCIATION_SYNDICALE, this.strStatutsAssociationSyndicale, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE_DEPOT, this.dteDateDepot, false, false, DEFAULT_VALUES.DATE_DEPOT);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM_DEPOSITAIRE, this.strNomDepositaire, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.VILLE_DEPOSITAIRE, this.strVilleDepositaire, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUMERO_BUREAU_DEPOT_CDC, this.strNumeroBureauDepotCDC, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM_BUREAU_DEPOT_CDC, this.strNomBureauDepotCDC, false);

            // Each child collection is written only when it holds items, so an empty list leaves
            // no child element behind.
            if (this._ReferencesDePublicite.Count > 0)
                this._ReferencesDePublicite.Serialize(pSerialisedNode);
            if (this._AttestationsRectificatives.Count > 0)
                this._AttestationsRectificatives.Serialize(pSerialisedNode);
            if (this._Modificatifs.Count > 0)
                this._Modificatifs.Serialize(pSerialisedNode);
        }

        /// <summary>
        /// Méthode permettant la désérialization :
        /// Récupération des attributs et des informations du schéma XML.
        /// </summary>
        /// <param name="pDeserialisedNode">Le noeud ou l'on veut récupérer les informations.</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // Values are assigned through the property setters, so nulls become empty and name and
            // number are cleared according to the parent's nature at load time. A missing string
            // attribute falls back to "".
            this.strNomLotissement = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM_LOTISSEMENT, "");
            this.strNumeroLotissement = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUMERO_LOTISSEMENT, "");
            // A missing date attribute falls back to DateTime.MinValue, which leaves the date
            // marked "not entered".
            this.dteDateArrete = base.dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE_ARRETE_MUNICIPAL, DEFAULT_VALUES.DATE_ARRETE_MUNICIPAL);
            this.strDelivrePar = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DELIVRE_PAR, "");
            this.strSousLeNumero = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.SOUS_LE_NUMERO, "");
            this.dteDateCahierCharges = base.dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE_CAHIER_CHARGES, DEFAULT_VALUES.DATE_CAHIER_CHARGES);
            this.strCahierCharges = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.CAHIER_CHARGES, "");
            this.dteDateStatutsAssociationSyndicale = base.dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE_STATUTS_ASSOCIATION_SYNDICALES, DEFAULT_VALUES.DATE_STATUTS_ASSOCIATION_SYNDICALES);
            this.strStatutsAssociationSyndicale = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.STATUTS_ASSOCIATION_SYNDICALE, "");
            this.dteDateDepot = base.dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE_DEPOT, DEFAULT_VALUES.DATE_DEPOT);
            this.strNomDepositaire = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM_DEPOSITAIRE, "");
            this.strVilleDepositaire = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.VILLE_DEPOSITAIRE, "");
            this.strNumeroBureauDepotCDC = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUMERO_BUREAU_DEPOT_CDC, "");
            this.strNomBureauDepotCDC = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM_BUREAU_DEPOT_CDC, "");
            //Mise à jour dans la version 2.3.0.0
            this._ReferencesDePublicite = new cBureauCollection();
            // The publication references were reset to an empty collection just above, so nothing
            // from an earlier load survives. Older documents held a single reference as three flat
            // attributes on this element, read here into a temporary cBureau.
            cBureau thisBureau = new cBureau();
            thisBureau.dteDate = base.dteGetAttributeValue(pDeserialisedNode, "date-publication", DateTime.MinValue); //Ancien schéma de la 10.36L
            thisBureau.strVolume = base.strGetAttributeValue(pDeserialisedNode, "volume-publication", ""); //Ancien schéma de la 10.36L
            thisBureau.strNumero = base.strGetAttributeValue(pDeserialisedNode, "numero-publication", ""); //Ancien schéma de la 10.36L

            // The flat form is used only when all three parts are present: a date other than
            // MinValue, a non-empty volume and a non-empty number. If any part is missing, the
            // references come from the "bureaux-hypotheques" child element, and any partial flat
            // values are dropped. For example, with a date and volume "12" but no number, the
            // child element is read. SelectSingleNode returns null when that child is absent.
            if (thisBureau.dteDate == DateTime.MinValue || string.IsNullOrEmpty(thisBureau.strVolume) || string.IsNullOrEmpty(thisBureau.strNumero))
                this._ReferencesDePublicite.Deserialize(pDeserialisedNode.SelectSingleNode("bureaux-hypotheques"), false);
            else
                this._ReferencesDePublicite.Add(thisBureau);

            // Clear empties the list first, so reloading an existing instance does not leave
            // earlier attestations next to the ones just read.
            this._AttestationsRectificatives.Clear();
            // Reads from the "attestations" child element, passing the same false flag as the
            // other two collection loads.
            this._AttestationsRectificatives.Deserialize(pDeserialisedNode.SelectSingleNode("attestations"), false);

            // Cleared for the same reason as the attestations, then filled from the "modificatifs"
            // child element.
            this._Modificatifs.Clear();
            this._Modificatifs.Deserialize(pDeserialisedNode.SelectSingleNode("modificatifs"), false);
        }
        #endregion
    }
}
