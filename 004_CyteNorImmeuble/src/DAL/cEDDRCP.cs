/*
 * Holds the notarial and publication data shared by subclasses such as cEDD, attached to a parent
 * cImmeuble, and maps it to and from XML attributes and child nodes through cSerializeBase. Two
 * flags steer the rest: when bolAuthentique is true the sous-seing-privé fields are neither
 * written nor read, and when bolPublie is false the publicity references and modificatifs are
 * skipped both ways. An entry still in its default state reports itself empty and is not
 * serialized. Comparison walks the fields in a fixed order, equality means a comparison of zero,
 * and GetModifications lists field differences against another entry.
 */
namespace CyteNor.Immeuble.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using CyteNor.Common.Compare;
    using CyteNor.Common.Xml;

    public abstract class cEDDRCP
    : cSerializeBase,
      IComparable<cEDDRCP>,
      IEquatable<cEDDRCP>,
      IModificationsLister<cEDDRCP>
    {
        /// <summary>
        /// Defaults used by the constructor, by bolIsEmpty and by deserialization when an attribute
        /// is absent. DateTime.MinValue acts as the "no date" marker, so a date equal to MinValue
        /// counts as unset.
        /// </summary>
        public struct DEFAULT_VALUES
        {
            public static DateTime DATE_ACTE { get { return DateTime.MinValue; } }
            public static DateTime DATE_SSP { get { return DateTime.MinValue; } }
            public const bool AUTHENTIQUE = true;
            public const bool PUBLIE = true;
        }
        
        public struct ATTRIBUTES
        {
            public const string AUTHENTIQUE             = "authentique";
            public const string AUTRES_DATES_ACTE       = "autres-dates-acte";
            public const string AUTRES_DATES_SSP        = "autres-dates-ssp";
            public const string DERNIERE_DATE_ACTE      = "derniere-date-acte";
            public const string DERNIERE_DATE_SSP       = "derniere-date-ssp";
            public const string PUBLIE                  = "publie";
            public const string DATE_SSP                = "date_ssp";
            public const string LIEU_SSP                = "lieu_ssp";
            public const string NOM_NOTAIRE             = "nom_notaire";
            public const string VILLE_NOTAIRE           = "ville_notaire";
            public const string DATE_ACTE               = "date_acte";
            public const string NUMERO_BUREAU_HYPO      = "num_bureau_hypo";
            public const string NOM_BUREAU_HYPO         = "nom_bureau_hypo";
        }

        #region Champs privés
        private bool _bolAuthentique;
        private bool _bolPublie;
        private cImmeuble _parent;
        private DateTime _dteDateActe;
        private cAutresDates _AutresDatesActe;
        private DateTime _dteDateSSP;
        private cAutresDates _AutresDatesSSP;
        private string _strLieuSSP;
        private string _strNomNotaire;
        private string _strVilleNotaire;
        private string _strNomBureauHypo;
        private string _strNumeroBureauHypo;
        /// <summary>
        /// Publicity references, serialized and deserialized only while _bolPublie is true, like
        /// _Modificatifs.
        /// </summary>
        private cBureauCollection _ReferencesDePublicite;
        /// <summary>
        /// Rectifying attestations are serialized and read whatever the two flags hold.
        /// </summary>
        private cAttestationRectificativeCollection _AttestationsRectificatives;
        private cModificatifCollection _Modificatifs;
        #endregion Champs privés

        #region Constructeurs
        /// <summary>
        /// Builds a default entry: both flags true, dates at DateTime.MinValue, strings empty and
        /// new collections. This is exactly the state bolIsEmpty reports as empty. The assert on
        /// pParent only fires in debug builds.
        /// </summary>
        protected cEDDRCP(cImmeuble pParent)
        {
            System.Diagnostics.Debug.Assert(pParent != null);

            _parent = pParent;

            _bolAuthentique				= true;
            _bolPublie					= true;
            _dteDateActe				= DEFAULT_VALUES.DATE_ACTE;
            _AutresDatesActe			= new cAutresDates();
            _dteDateSSP					= DEFAULT_VALUES.DATE_SSP;
            _AutresDatesSSP				= new cAutresDates();
            _strLieuSSP					= string.Empty;
            _strNomNotaire				= string.Empty;
            _strVilleNotaire			= string.Empty;
            _strNomBureauHypo			= string.Empty;
            _strNumeroBureauHypo		= string.Empty;
		    _ReferencesDePublicite		= new cBureauCollection();
            _AttestationsRectificatives = new cAttestationRectificativeCollection();
            _Modificatifs				= new cModificatifCollection();
        }

        /// <summary>
        /// Copy used for re-parenting. The parent comes from pParent, not from pEddRcp. Scalars are
        /// assigned, while date lists and collections are rebuilt as new instances through their
        /// own copy constructors instead of being assigned.
        /// </summary>
        protected cEDDRCP(cEDDRCP pEddRcp, cImmeuble pParent)
        {
            System.Diagnostics.Debug.Assert(pEddRcp != null);
            System.Diagnostics.Debug.Assert(pParent != null);

            _parent = pParent;

            _bolAuthentique             = pEddRcp._bolAuthentique;
            _bolPublie                  = pEddRcp._bolPublie;
            _dteDateActe                = pEddRcp._dteDateActe;
            _AutresDatesActe            = new cAutresDates(pEddRcp._AutresDatesActe);
            _dteDateSSP                 = pEddRcp._dteDateSSP;
            _AutresDatesSSP             = new cAutresDates(pEddRcp._AutresDatesSSP);
            _strLieuSSP                 = pEddRcp._strLieuSSP;
            _strNomNotaire              = pEddRcp._strNomNotaire;
            _strVilleNotaire            = pEddRcp._strVilleNotaire;
            _strNomBureauHypo           = pEddRcp._strNomBureauHypo;
            _strNumeroBureauHypo        = pEddRcp._strNumeroBureauHypo;
            _ReferencesDePublicite      = new cBureauCollection(pEddRcp._ReferencesDePublicite);
            _AttestationsRectificatives = new cAttestationRectificativeCollection(pEddRcp._AttestationsRectificatives);
            _Modificatifs               = new cModificatifCollection(pEddRcp._Modificatifs);
        }
        #endregion Constructeurs

        #region Accesseurs
        /// <summary>
        /// True only when every field still holds its constructor value. For example, an entry
        /// whose only change is bolPublie = false is not empty, so bolSerialize lets it be written.
        /// </summary>
        public virtual bool bolIsEmpty
        {
            get
            {
                return _bolAuthentique
                       && _bolPublie
                       && _dteDateActe.Equals(DEFAULT_VALUES.DATE_ACTE)
                       && _AutresDatesActe.Count == 0
                       && _dteDateSSP.Equals(DEFAULT_VALUES.DATE_SSP)
                       && _AutresDatesSSP.Count == 0
                       && string.IsNullOrEmpty(_strLieuSSP)
                       && string.IsNullOrEmpty(_strNomNotaire)
                       && string.IsNullOrEmpty(_strVilleNotaire)
                       && string.IsNullOrEmpty(_strNomBureauHypo)
                       && string.IsNullOrEmpty(_strNumeroBureauHypo)
                       && _ReferencesDePublicite.Count == 0
                       && _AttestationsRectificatives.Count == 0
                       && _Modificatifs.Count == 0;
            }
        }

        /// <summary>
        /// Set once by the constructors, with no setter.
        /// </summary>
        public cImmeuble Parent { get { return _parent; } }

        public cAttestationRectificativeCollection AttestationsRectificatives
        {
            get
            {
                return _AttestationsRectificatives;
            }
            // A null value is replaced by a new empty collection, so the getter never returns
            // null. Unlike the other collection setters, this one stores the passed object itself
            // rather than building a new one from it.
            set
            {
                if (value == null)
                    _AttestationsRectificatives = new cAttestationRectificativeCollection();
                else
                    _AttestationsRectificatives = value;
            }
        }

        public bool bolAuthentique
        {
            get { return _bolAuthentique; }
            set { _bolAuthentique = value; }
        }

        /// <summary>
        /// True once an act date other than DateTime.MinValue has been set.
        /// </summary>
        public bool bolDteDateActeNotEmpty
        {
            get { return !_dteDateActe.Equals(DEFAULT_VALUES.DATE_ACTE); }
        }

        public bool bolDteDateSSPNotEmpty
        {
            get { return !_dteDateSSP.Equals(DEFAULT_VALUES.DATE_SSP); }
        }

        public bool bolPublie
        {
            get { return _bolPublie; }
            set { _bolPublie = value; }
        }

        public cAutresDates AutresDatesActe
        {
            get
            {
                return _AutresDatesActe;
            }
            // Null yields an empty list. Otherwise a new cAutresDates is built from value rather
            // than storing the caller's object.
            set
            {
                if (value == null)
                    _AutresDatesActe = new cAutresDates();
                else
                    _AutresDatesActe = new cAutresDates(value);
            }
        }

        public DateTime dteDateSSP
        {
            get { return _dteDateSSP; }
            set { _dteDateSSP = value; }
        }

        public cAutresDates AutresDatesSSP
        {
            get
            {
                return _AutresDatesSSP;
            }
            set
            {
                if (value == null)
                    _AutresDatesSSP = new cAutresDates();
                else
                    _AutresDatesSSP = new cAutresDates(value);
            }
        }

        public string strLieuSSP
        {
            get { return _strLieuSSP; }
            // Null and empty both become string.Empty. This keeps the string CompareTo calls in
            // CompareTo from running on a null field.
            set
            {
                if (string.IsNullOrEmpty(value))
                    _strLieuSSP = string.Empty;
                else
                    _strLieuSSP = value;
            }
        }

        public string strNomNotaire
        {
            get { return _strNomNotaire; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    _strNomNotaire = string.Empty;
                else
                    _strNomNotaire = value;
            }
        }

        public string strVilleNotaire
        {
            get { return _strVilleNotaire; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    _strVilleNotaire = string.Empty;
                else
                    _strVilleNotaire = value;
            }
        }

        public DateTime dteDateActe
        {
            get { return _dteDateActe; }
            set { _dteDateActe = value; }
        }

        public string strNomBureauHypo
        {
            get { return _strNomBureauHypo; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    _strNomBureauHypo = string.Empty;
                else
                    _strNomBureauHypo = value;
            }
        }

        public string strNumeroBureauHypo
        {
            get { return _strNumeroBureauHypo; }
            set
            {
                // Only null is mapped here; an empty string is stored as is, which ends in the
                // same value.
                if (value == null)
                    _strNumeroBureauHypo = string.Empty;
                else
                    _strNumeroBureauHypo = value;
            }
        }

        public cBureauCollection ReferencesDePublicite
        {
            get
            {
                return _ReferencesDePublicite;
            }
            // Null yields an empty collection; otherwise a new cBureauCollection is built from
            // value.
            set
            {
                if (value == null)
                    _ReferencesDePublicite = new cBureauCollection();
                else
                    _ReferencesDePublicite = new cBureauCollection(value);
            }
        }

        public cModificatifCollection Modificatifs
        {
            get
            {
                return _Modificatifs;
            }
            set
            {
                if (value == null)
                    _Modificatifs = new cModificatifCollection();
                else
                    _Modificatifs = new cModificatifCollection(value);
            }
        }

        #endregion Accesseurs

        #region IComparable<cEDDRCP> Members

        /// <summary>
        /// Compares act date, other act dates, notary name and city, bureau name then number,
        /// publie, publicity references, authentique, SSP date, other SSP dates, SSP place,
        /// attestations and finally modificatifs, returning at the first difference. A null other
        /// gives -1, so this instance sorts first. Strings use culture-sensitive string.CompareTo,
        /// and false sorts before true. Example: with equal act dates and other act dates, notary
        /// names "A" and "B" return a negative value, and no later field is examined.
        /// </summary>
        public int CompareTo(cEDDRCP other)
        {
            if (other == null)
                return -1;

            int result = _dteDateActe.CompareTo(other._dteDateActe);
            if (result != 0)
                return result;
            result = _AutresDatesActe.CompareTo(other._AutresDatesActe);
            if (result != 0)
                return result;
            result = _strNomNotaire.CompareTo(other._strNomNotaire);
            if (result != 0)
                return result;
            result = _strVilleNotaire.CompareTo(other._strVilleNotaire);
            if (result != 0)
                return result;
            result = _strNomBureauHypo.CompareTo(other._strNomBureauHypo);
            if (result != 0)
                return result;
            result = _strNumeroBureauHypo.CompareTo(other._strNumeroBureauHypo);
            if (result != 0)
                return result;
            result = _bolPublie.CompareTo(other._bolPublie);
            if (result != 0)
                return result;
            result = _ReferencesDePublicite.CompareTo(other._ReferencesDePublicite);
            if (result != 0)
                return result;
            result = _bolAuthentique.CompareTo(other._bolAuthentique);
            if (result != 0)
                return result;
            result = _dteDateSSP.CompareTo(other._dteDateSSP);
            if (result != 0)
                return result;
            result = _AutresDatesSSP.CompareTo(other._AutresDatesSSP);
            if (result != 0)
                return result;			
            result = _strLieuSSP.CompareTo(other._strLieuSSP);
            if (result != 0)
                return result;
            result = _AttestationsRectificatives.CompareTo(other._AttestationsRectificatives);
            if (result != 0)
                return result;
			return _Modificatifs.CompareTo(other._Modificatifs);
		}

        #endregion

        #region IEquatable<cEDDRCP> Members

        /// <summary>
        /// Equal exactly when every field compared in CompareTo matches; the parent is not
        /// compared, and a null other gives false because CompareTo returns -1.
        /// </summary>
        public bool Equals(cEDDRCP other)
        {
            return CompareTo(other) == 0;
        }

        #endregion

        #region IModificationsLister<cEDDRCP> Members

        /// <summary>
        /// Returns an empty list when pEddRcp is null. Otherwise each field is passed to
        /// cComparedValue.GetModifications with a French display label, pEddRcp's value first and
        /// this entry's second, sharing result by ref. pStrNumActe goes only to the date-list and
        /// collection comparisons. Unlike CompareTo, every field is examined, so several
        /// differences can be collected in one call.
        /// </summary>
        public virtual List<cComparedValue> GetModifications(cEDDRCP pEddRcp, string pStrNumActe)
        {
            List<cComparedValue> result = new List<cComparedValue>();

            if (pEddRcp != null)
            {
                cComparedValue.GetModifications("Authentique", pEddRcp.bolAuthentique, this.bolAuthentique, ref result);
                cComparedValue.GetModifications("Date de sous-seing privé", pEddRcp.dteDateSSP, this.dteDateSSP, ref result);
                cComparedValue.GetModifications<cAutresDates>("Autres dates de sous-seing privé", pEddRcp.AutresDatesSSP, this.AutresDatesSSP, ref result, pStrNumActe);
                cComparedValue.GetModifications("Lieu de sous-seing privé", pEddRcp.strLieuSSP, this.strLieuSSP, ref result);
                cComparedValue.GetModifications("Nom du notaire", pEddRcp.strNomNotaire, this.strNomNotaire, ref result);
                cComparedValue.GetModifications("Ville du notaire", pEddRcp.strVilleNotaire, this.strVilleNotaire, ref result);
                cComparedValue.GetModifications("Date de l'acte", pEddRcp.dteDateActe, this.dteDateActe, ref result);
                cComparedValue.GetModifications<cAutresDates>("Autres dates de l'acte", pEddRcp.AutresDatesActe, this.AutresDatesActe, ref result, pStrNumActe);
                cComparedValue.GetModifications("N° du bureau d'hypothèques", pEddRcp.strNumeroBureauHypo, this.strNumeroBureauHypo, ref result);
                cComparedValue.GetModifications("Nom du bureau d'hypothèques", pEddRcp.strNomBureauHypo, this.strNomBureauHypo, ref result);
                cComparedValue.GetModifications("Publié", pEddRcp.bolPublie, this.bolPublie, ref result);
                cComparedValue.GetModifications<cBureauCollection>("Références de publicité", pEddRcp.ReferencesDePublicite, this.ReferencesDePublicite, ref result, pStrNumActe);
                cComparedValue.GetModifications<cAttestationRectificativeCollection>("Attestations rectificatives", pEddRcp.AttestationsRectificatives, this.AttestationsRectificatives, ref result, pStrNumActe);
                cComparedValue.GetModifications<cModificatifCollection>("Modificatifs", pEddRcp.Modificatifs, this.Modificatifs, ref result, pStrNumActe);
            }

            return result;
        }

        #endregion

        #region Implémentation de cSerializeBase
        /// <summary>
        /// Returns false for an entry still in its default state as defined by bolIsEmpty.
        /// </summary>
        protected override bool bolSerialize { get { return !bolIsEmpty; } }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The two flags are written first because they decide which attributes and child nodes
            // follow, and OnDeserializing reads them before anything else.
            AddAttributeToNode(pSerialisedNode, @"authentique", _bolAuthentique, false, true);
            AddAttributeToNode(pSerialisedNode, @"publie", _bolPublie, false, true);

            // Sous-seing-privé attributes are written only for a non-authentic act;
            // OnDeserializing resets those fields when authentique is true.
            if (!bolAuthentique)
            {
                AddAttributeToNode(pSerialisedNode, @"date_ssp", _dteDateSSP, false, false, DEFAULT_VALUES.DATE_SSP);
                AddAttributeToNode(pSerialisedNode, @"autres-dates-ssp", _AutresDatesSSP.ToString(), false);
                // derniere-date-ssp repeats the last list entry as dd/MM/yyyy. With two dates,
                // Count - 1 = 1 picks the second. The Count guard avoids indexing an empty list,
                // and OnDeserializing rebuilds the list from autres-dates-ssp alone.
                if (this.AutresDatesSSP.Count > 0)
                    AddAttributeToNode(pSerialisedNode, @"derniere-date-ssp", _AutresDatesSSP[_AutresDatesSSP.Count - 1].ToString("dd/MM/yyyy"), false);
                AddAttributeToNode(pSerialisedNode, @"lieu_ssp", _strLieuSSP, false);
            }
            AddAttributeToNode(pSerialisedNode, @"nom_notaire", _strNomNotaire, false);
            AddAttributeToNode(pSerialisedNode, @"ville_notaire", _strVilleNotaire, false);
            AddAttributeToNode(pSerialisedNode, @"date_acte", _dteDateActe, false, false, DEFAULT_VALUES.DATE_ACTE);
            AddAttributeToNode(pSerialisedNode, @"autres-dates-acte", _AutresDatesActe.ToString(), false);
            // Same derived last-date attribute for the act dates, guarded against an empty list.
            if (this.AutresDatesActe.Count > 0)
                AddAttributeToNode(pSerialisedNode, @"derniere-date-acte", _AutresDatesActe[_AutresDatesActe.Count - 1].ToString("dd/MM/yyyy"), false);
            AddAttributeToNode(pSerialisedNode, @"num_bureau_hypo", _strNumeroBureauHypo, false);
            AddAttributeToNode(pSerialisedNode, @"nom_bureau_hypo", _strNomBureauHypo, false);

            // Attestations rectificatives
            if( _AttestationsRectificatives.Count > 0)
                _AttestationsRectificatives.Serialize(pSerialisedNode);
            
			// Publicity references and modificatifs are written only for a published act, matching
			// the read side. With publie false, they do not survive a save and reload.
			if (_bolPublie)
            {
                // Références de publicité
				if (_ReferencesDePublicite.Count > 0 )
					_ReferencesDePublicite.Serialize(pSerialisedNode);

                // Modificatifs
				if (_Modificatifs.Count > 0 )
					_Modificatifs.Serialize(pSerialisedNode);
			}

		}

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // Missing flags default to true, the same as a newly constructed entry.
            _bolAuthentique = bolGetAttributeValue(pDeserialisedNode, @"authentique", DEFAULT_VALUES.AUTHENTIQUE);
            _bolPublie = bolGetAttributeValue(pDeserialisedNode, @"publie", DEFAULT_VALUES.PUBLIE);
            // For an authentic act the SSP fields are reset to defaults whatever the node
            // contains, matching what OnSerializing writes.
            if (_bolAuthentique)
            {
                _dteDateSSP = DEFAULT_VALUES.DATE_SSP;
                _AutresDatesSSP = new cAutresDates();
                _strLieuSSP = string.Empty;
            }
            else
            {
                _dteDateSSP = dteGetAttributeValue(pDeserialisedNode, @"date_ssp", DEFAULT_VALUES.DATE_SSP);
                // The other SSP dates come back from the single autres-dates-ssp string that
                // OnSerializing wrote from cAutresDates.ToString.
                _AutresDatesSSP = new cAutresDates(strGetAttributeValue(pDeserialisedNode, @"autres-dates-ssp", string.Empty));
                _strLieuSSP = strGetAttributeValue(pDeserialisedNode, @"lieu_ssp", string.Empty);
            }
            _strNomNotaire = strGetAttributeValue(pDeserialisedNode, @"nom_notaire", string.Empty);
            _strVilleNotaire = strGetAttributeValue(pDeserialisedNode, @"ville_notaire", string.Empty);
            _dteDateActe = dteGetAttributeValue(pDeserialisedNode, @"date_acte", DEFAULT_VALUES.DATE_ACTE);
            _AutresDatesActe = new cAutresDates(strGetAttributeValue(pDeserialisedNode, @"autres-dates-acte", string.Empty));
            _strNumeroBureauHypo = strGetAttributeValue(pDeserialisedNode, @"num_bureau_hypo", string.Empty);
            _strNomBureauHypo = strGetAttributeValue(pDeserialisedNode, @"nom_bureau_hypo", string.Empty);

            // All three collections are recreated before reading, so anything held before
            // deserialization is dropped.
            _AttestationsRectificatives = new cAttestationRectificativeCollection();
            _AttestationsRectificatives.Deserialize(pDeserialisedNode.SelectSingleNode("attestations"), false);

            _ReferencesDePublicite = new cBureauCollection();
            _Modificatifs = new cModificatifCollection();

            // When publie is false the two collections stay empty, even if the XML holds
            // bureaux-hypotheques or modificatifs nodes.
            if (_bolPublie)
            {
                _ReferencesDePublicite.Deserialize(pDeserialisedNode.SelectSingleNode("bureaux-hypotheques"), false);
                _Modificatifs.Deserialize(pDeserialisedNode.SelectSingleNode("modificatifs"), false);
            }
        }
        #endregion Implémentation de cSerializeBase
    }
}
