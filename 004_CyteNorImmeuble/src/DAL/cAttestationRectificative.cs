/*
 * Models a corrective attestation as a date, a published flag and a collection of publication
 * references. It supports copying, ordering, listing changes against another instance, and an XML
 * round trip. CompareTo orders by date, then by the published flag, then by the references. Equals
 * reuses CompareTo, so equality means all three compare equal. OnSerializing writes the date and
 * flag as attributes and nests the references only for a published attestation that has at least
 * one. OnDeserializing reads them back, falling back to DateTime.MinValue for the date and false
 * for the flag.
 */
using System;
using System.Collections.Generic;
using CyteNor.Common.Compare;
using System.Xml;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Représente une attestattion rectificative d'acte immobilier
    /// </summary>
    public class cAttestationRectificative : cSerializeBase, IComparable<cAttestationRectificative>, IEquatable<cAttestationRectificative>, IModificationsLister<cAttestationRectificative>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public cAttestationRectificative()
        {
            // A new instance starts as published, whereas OnDeserializing falls back to false when
            // the publie attribute is missing from the node.
            this._bolPublie = true;
            // DateTime.MinValue stands for "no date"; bolDateNotEmpty tests against this same
            // value.
            this._dteDate = DEFAULT_VALUES.DATE;
            this._pReferencesDePublicite = new cBureauCollection();
        }
        /// <summary>
        /// Constructeur par copie
        /// </summary>
        /// <param name="pAR">L'attestation rectificative à dupliquer</param>
        public cAttestationRectificative(cAttestationRectificative pAR)
        {
            if (pAR == null)
            {
                throw new ArgumentNullException("pAR", "Cannot duplicate a null object !");
            }
            this._bolPublie = pAR._bolPublie;
            this._dteDate = pAR._dteDate;
            // The copy gets a new cBureauCollection built from the source's references instead of
            // sharing the source's collection object.
            this._pReferencesDePublicite = new cBureauCollection(pAR._pReferencesDePublicite);
        }

        #endregion
        #region Propriétés

        /// <summary>
        /// Retourne Vrai si la date est correctement renseigné
        /// </summary>
        /// <remarks>La notion description qu'un paramètre n'a pas été transmis.</remarks>
        public bool bolDateNotEmpty
        {
            // A date explicitly set to DateTime.MinValue is indistinguishable from an unset one
            // and reads as empty.
            get { return this.dteDate != DEFAULT_VALUES.DATE;  }
        }

        /// <summary>
        /// Retourne Vrai si l'attestation rectificative à été publié, Faux autrement
        /// </summary>
        public bool bolPublie
        {
            get
            {
                return _bolPublie;
            }
            set
            {
                _bolPublie = value;
            }
        }

        /// <summary>
        /// La date de l'immeuble associé à l'attestation rectificative
        /// </summary>
        public DateTime dteDate
        {
            get
            {
                return _dteDate;
            }
            set
            {
                _dteDate = value;
            }
        }

        /// <summary>
        /// La collection des références déffinissant les publications de l'attestation rectificative
        /// </summary>
        public cBureauCollection pReferencesDePublicite
        {
            get
            {
                return _pReferencesDePublicite;
            }
            set
            {
                // Null is replaced by an empty collection, so Count and Serialize in OnSerializing
                // never meet a null collection.
                if (value == null)
                {
                    _pReferencesDePublicite = new cBureauCollection();
                }
                else
                {
                    _pReferencesDePublicite = value;
                }
            }
        }

        #endregion
        #region Variables

        private bool _bolPublie;
        private DateTime _dteDate;
        private cBureauCollection _pReferencesDePublicite;

        #endregion

        #region IComparable<cAttestationRectificative> Membres

        public int CompareTo(cAttestationRectificative other)
        {
            // A null argument sorts after this instance, so Equals(null) is false rather than
            // throwing.
            if (other == null) { return -1; }

            int i32 = this._dteDate.CompareTo(other._dteDate);
            if (i32 != 0) { return i32; }

            // Boolean comparison puts false before true, so among attestations with the same date
            // an unpublished one sorts first.
            i32 = this._bolPublie.CompareTo(other._bolPublie);
            if (i32 != 0) { return i32; }

            return this._pReferencesDePublicite.CompareTo(other._pReferencesDePublicite);
        }

        #endregion
        #region IEquatable<cAttestationRectificative> Membres

        public bool Equals(cAttestationRectificative other)
        {
            // Two distinct instances with the same date, flag and comparing-equal reference
            // collections count as equal.
            return (this.CompareTo(other) == 0);
        }

        #endregion
        #region IModificationsLister<cAttestationRectificative> Membres

        public List<cComparedValue> GetModifications(cAttestationRectificative pAttestationRectificative, String pStrNumActe)
        {
            List<cComparedValue> lstComparedValues = new List<cComparedValue>();
            // A null argument yields an empty list; otherwise the argument's values are passed
            // first and this instance's second, and only differing fields are added.
            if (pAttestationRectificative != null)
            {
                cComparedValue.GetModifications("Date", pAttestationRectificative.dteDate, this.dteDate, ref lstComparedValues);
                cComparedValue.GetModifications("Publié", pAttestationRectificative.bolPublie, this.bolPublie, ref lstComparedValues);
                // Only the reference collection comparison receives the deed number.
                cComparedValue.GetModifications<cBureauCollection>("Références de publicité", pAttestationRectificative.pReferencesDePublicite, this.pReferencesDePublicite, ref lstComparedValues, pStrNumActe);
            }
            return lstComparedValues;
        }

        #endregion
        #region cSerializeBase Membres

        public const String TAGNAME = "attestation";

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.AddAttributeToNode(pSerialisedNode, cAttestationRectificative.ATTRIBUTES.DATE, this.dteDate, false, false, cAttestationRectificative.DEFAULT_VALUES.DATE);
            base.AddAttributeToNode(pSerialisedNode, cAttestationRectificative.ATTRIBUTES.PUBLIE, this.bolPublie, false, false);
            // An unpublished attestation writes no references, so after a round trip through XML
            // its reference collection comes back empty.
            if (this.bolPublie && this.pReferencesDePublicite.Count > 0)
            {
                this.pReferencesDePublicite.Serialize(pSerialisedNode);
            }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this.dteDate = base.dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE, DEFAULT_VALUES.DATE);
            this.bolPublie = base.bolGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PUBLIE, false);
            // A fresh collection replaces any previous references before the "bureaux-hypotheques"
            // child node is read into it.
            this.pReferencesDePublicite = new cBureauCollection();
            this.pReferencesDePublicite.Deserialize(pDeserialisedNode.SelectSingleNode("bureaux-hypotheques"), false);
        }

        public struct DEFAULT_VALUES
        {
            public const bool PUBLIE  = true;
            /// <summary>
            /// The date default is a property rather than a constant because a DateTime value
            /// cannot be declared const.
            /// </summary>
            public static DateTime DATE
            {
                get { return DateTime.MinValue; }
            }
        }
        public struct ATTRIBUTES
        {
            public const string DATE = "date";
            public const string PUBLIE = "publie";
        }
        #endregion
    }
}
