/*
 * Holds the EDD/RCP part of one cImmeuble in one of three shapes kept in three fields: free rich
 * text alone (LIBRE), an EDD alone (SIMPLE), or an EDD with an RCP (DOUBLE). TypeEDDRCP is read
 * from which fields are set. Its setter and the EDD, RCP and TexteLibre setters clear or create
 * fields so that the text and the EDD/RCP pair are not both set. Comparison, the change list and
 * XML output all walk the same three fields, and every cEDD and cRCP created here is built with
 * the owning cImmeuble.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
    public class cEDDRCPCollection : cSerializeBase, IComparable<cEDDRCPCollection>, IEquatable<cEDDRCPCollection>, IModificationsLister<cEDDRCPCollection>
    {
        public enum TYPE_EDD_RCP { LIBRE, SIMPLE, DOUBLE };

        public const string TAGNAME = "EDDs-RCPs";

		/// <summary>
		/// Element name used both when creating the free-text object and when recognising it among
		/// the children during reading.
		/// </summary>
		private const string _TEXTE_LIBRE_TAGNAME = "TEXTE_LIBRE";

        private cEDD _EDD;
        private cRCP _RCP;
        private cRichText _rtfTexteLibre;
        private cImmeuble _parent;

        #region Constructeurs

        /// <summary>
        /// The assertion only acts in debug builds; choosing SIMPLE creates an empty EDD, so a new
        /// collection starts with one EDD, no RCP and no text.
        /// </summary>
        public cEDDRCPCollection(cImmeuble pParent)
        {
            System.Diagnostics.Debug.Assert(pParent != null);
            this._parent=pParent;
            this.TypeEDDRCP = TYPE_EDD_RCP.SIMPLE;
        }

        /// <summary>
        /// Each non-null part is rebuilt against the new parent; no type is set afterwards, so
        /// copying a source with all three fields null leaves this one with none, which the
        /// TypeEDDRCP getter reports as SIMPLE.
        /// </summary>
        public cEDDRCPCollection(cEDDRCPCollection pEddRcpCollection, cImmeuble pParent)
        {
            System.Diagnostics.Debug.Assert(pEddRcpCollection != null);
            System.Diagnostics.Debug.Assert(pParent != null);
            this._parent=pParent;

            this._EDD = pEddRcpCollection._EDD == null ? null : new cEDD(pEddRcpCollection._EDD, this._parent);
            this._RCP = pEddRcpCollection._RCP == null ? null : new cRCP(pEddRcpCollection._RCP, this._parent);
            this._rtfTexteLibre = pEddRcpCollection._rtfTexteLibre == null ? null :
                new cRichText(pEddRcpCollection._rtfTexteLibre);
        }
        #endregion

        #region IComparable<cEDDRCPCollection> Membres

        /// <summary>
        /// Null other gives -1; otherwise parts are compared in the order EDD, RCP, free text, a
        /// present part ranking before a missing one (-1 when only this has it, 1 when only other
        /// has it), and the first non-zero result is returned.
        /// </summary>
        public int CompareTo(cEDDRCPCollection other)
        {
            if (other == null)
            {
                return -1;
            }

            if (this._EDD != null && other._EDD == null)
            {
                return -1;
            }
            if (this._EDD == null && other._EDD != null)
            {
                return 1;
            }
            if (this._EDD != null && other._EDD != null)
            {
                int i32Result = this._EDD.CompareTo(other._EDD);
                if (i32Result != 0)
                {
                    return i32Result;
                }
            }
            
            if (this._RCP != null && other._RCP == null)
            {
                return -1;
            }
            if (this._RCP == null && other._RCP != null)
            {
                return 1;
            }
            if (this._RCP != null && other._RCP != null)
            {
                int i32Result = this._RCP.CompareTo(other._RCP);
                if (i32Result != 0)
                {
                    return i32Result;
                }
            }

            if (this._rtfTexteLibre != null && other._rtfTexteLibre == null)
            {
                return -1;
            }
            if (this._rtfTexteLibre == null && other._rtfTexteLibre != null)
            {
                return 1;
            }
            if (this._rtfTexteLibre != null && other._rtfTexteLibre != null)
            {
                return this._rtfTexteLibre.CompareTo(other._rtfTexteLibre);
            }

            return 0;
        }

        #endregion

        #region IEquatable<cEDDRCPCollection> Membres

        public bool Equals(cEDDRCPCollection other)
        {
            return this.CompareTo(other) == 0;
        }

        #endregion

        #region IModificationsLister<cEDDRCPCollection> Membres

        /// <summary>
        /// Reports changes under the labels "EDD", "RCP" and "Texte libre", passing the argument's
        /// part first; a null argument yields an empty list.
        /// </summary>
        public List<cComparedValue> GetModifications(cEDDRCPCollection pEddRcpCollection, string pStrNumActe)
        {
            List<cComparedValue> vLstModifications = new List<cComparedValue>();
            if (pEddRcpCollection != null)
            {
                cComparedValue.GetModifications<cEDDRCP>
                    ("EDD", pEddRcpCollection.EDD, this.EDD, ref vLstModifications, pStrNumActe);
                cComparedValue.GetModifications<cEDDRCP>
                    ("RCP", pEddRcpCollection.RCP, this.RCP, ref vLstModifications, pStrNumActe);
                cRichText.GetModifications("Texte libre", pEddRcpCollection.TexteLibre, this.TexteLibre, ref vLstModifications);
            }
            return vLstModifications;
        }
        /// <summary>
        /// Which parts are checked follows the current shape: only the text for LIBRE, only the EDD
        /// for SIMPLE, and both EDD and RCP for DOUBLE.
        /// </summary>
        public bool bolIsEmpty
        {
            get
            {
                if(this.TypeEDDRCP == TYPE_EDD_RCP.LIBRE)
                {
                    return this._rtfTexteLibre.bolIsEmpty;
                }
                else if(this.TypeEDDRCP == TYPE_EDD_RCP.SIMPLE)
                {
                    return this._EDD.bolIsEmpty;
                }
                else
                {
                    return this._EDD.bolIsEmpty && this._RCP.bolIsEmpty;
                }
            }
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Parent
        /// </summary>
        public cImmeuble Parent
        {
            get
            {
                return this._parent;
            }
        }

        /// <summary>
        /// Type de l'occurence EDD-RCP actuelle
        /// </summary>
        public TYPE_EDD_RCP TypeEDDRCP
        {
            // Free text takes precedence: if it is set the shape is LIBRE whatever else is set,
            // and otherwise a missing RCP means SIMPLE even if the EDD is also missing.
            get
            {
                if (this._rtfTexteLibre != null)
                {
                    return TYPE_EDD_RCP.LIBRE;
                }
                else if (this._RCP == null)
                {
                    return TYPE_EDD_RCP.SIMPLE;
                }
                else
                {
                    return TYPE_EDD_RCP.DOUBLE;
                }
            }
            // Switching shape keeps any existing EDD or text and only creates what is missing, so
            // going from DOUBLE to SIMPLE keeps the EDD and drops the RCP; any value other than
            // LIBRE or SIMPLE is handled as DOUBLE.
            set
            {
                switch(value)
                {
                    case TYPE_EDD_RCP.LIBRE :
                        this._EDD = null;
                        this._RCP = null;
                        if (this._rtfTexteLibre == null)
                        {
                            this._rtfTexteLibre = new cRichText(cEDDRCPCollection._TEXTE_LIBRE_TAGNAME, "");
                        }
                        break;
                    case TYPE_EDD_RCP.SIMPLE:
                        if (this._EDD == null)
                        {
                            this._EDD = new cEDD(this._parent);
                        }
                        this._RCP = null;
                        this._rtfTexteLibre = null;
                        break;
                    default :
                        if (this._EDD == null)
                        {
                            this._EDD = new cEDD(this._parent);
                        }
                        if (this._RCP == null)
                        {
                            this._RCP = new cRCP(this._parent);
                        }
                        this._rtfTexteLibre = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Determine ou retourne l'EDD
        /// </summary>
        public cEDD EDD
        {
            get
            {
                return this._EDD;
            }
            // Null turns the collection into the LIBRE shape with an empty text, dropping the RCP
            // too; a non-null value is stored as a new cEDD built from it against this parent,
            // removes the text and leaves the RCP as it was.
            set
            {
                if(value == null)
                {
                    this._EDD = null;
                    this._RCP = null;
                    this._rtfTexteLibre = new cRichText(cEDDRCPCollection._TEXTE_LIBRE_TAGNAME, "");
                }
                else
                {
                    this._rtfTexteLibre = null;
                    this._EDD = new cEDD(value, this._parent);
                }
            }
        }

        /// <summary>
        /// Determine ou retourne le RCP
        /// </summary>
        public cRCP RCP
        {
            get
            {
                return this._RCP;
            }
            // A non-null RCP forces the DOUBLE shape, creating an empty EDD if none exists; null
            // only drops the RCP, which leaves SIMPLE when an EDD is present.
            set
            {
                if(value == null)
                {
                    this._RCP = null;
                }
                else
                {
                    if (this._EDD == null)
                    {
                        this._EDD = new cEDD(this._parent);
                    }
                    this._RCP = new cRCP(value, this._parent);
                    this._rtfTexteLibre = null;
                }
            }
        }

        public cRichText TexteLibre
        {
            get
            {
                return this._rtfTexteLibre;
            }

            // Unlike the EDD and RCP setters, a non-null text object is stored as given rather
            // than rebuilt, and it removes both EDD and RCP; null falls back to SIMPLE, creating
            // an EDD if needed.
            set
            {
                if(value == null)
                {
                    this._rtfTexteLibre = null;
                    if (this._EDD == null)
                    {
                        this._EDD = new cEDD(this._parent);
                    }
                }
                else
                {
                    this._rtfTexteLibre = value;
                    this._EDD = null;
                    this._RCP = null;
                }
            }
        }

		/// <summary>
		/// The negation of bolIsEmpty, so an empty shape is reported as having nothing to
		/// serialise.
		/// </summary>
		protected override bool bolSerialize
		{
			get
			{
				return !this.bolIsEmpty;
			}
		}

        #endregion

        #region cSerializeBase Membres

        public override string TagName
        {
            get { return TAGNAME; }
        }

        /// <summary>
        /// Free text is written instead of any EDD or RCP; in the other shapes the EDD is written
        /// first and the RCP may follow it.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            if(this._rtfTexteLibre != null)
            {
                this._rtfTexteLibre.Serialize(pSerialisedNode);
            }
            else if (this._EDD != null)
            {
                this._EDD.Serialize(pSerialisedNode);
                // An RCP equal to its EDD, compared through cEDDRCP.Equals, is not written, so
                // reading that XML back yields the SIMPLE shape.
                if (this._RCP != null && !((cEDDRCP)this._EDD).Equals(this._RCP))
                {
                    this._RCP.Serialize(pSerialisedNode);
                }
            }
        }

        /// <summary>
        /// Clears all three parts first so nothing from the previous state survives; children are
        /// matched by element name, unknown ones are skipped and a repeated name replaces the
        /// earlier part.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this._EDD = null;
            this._RCP = null;
            this._rtfTexteLibre = null;

            foreach (XmlNode node in pDeserialisedNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "EDD":
                        this._EDD = new cEDD(this._parent);
                        this._EDD.Deserialize(node);
                        break;
                    case "RCP":
                        this._RCP = new cRCP(this._parent);
                        this._RCP.Deserialize(node);
                        break;
                    case cEDDRCPCollection._TEXTE_LIBRE_TAGNAME:
                        this._rtfTexteLibre = new cRichText(cEDDRCPCollection._TEXTE_LIBRE_TAGNAME, "");
                        this._rtfTexteLibre.Deserialize(node);
                        break;
                }
            }
            // With none of the three elements present, the collection falls back to SIMPLE with an
            // empty EDD, the same state the first constructor gives.
            if(this._EDD == null && this._RCP == null && this._rtfTexteLibre == null)
            {
                this.TypeEDDRCP = TYPE_EDD_RCP.SIMPLE;
            }
        }
        #endregion
    }
}
