/*
 * Holds a list of cAttestationRectificative objects with checked index access, add, remove and
 * clear. It also provides an order and equality test against another collection, a labelled change
 * list, and XML (de)serialisation under the "attestations" tag. Its items are created without any
 * owner, and the indexer, RemoveAt and Add reject out-of-range indexes and null items with
 * exceptions instead of returning null. Equals is defined entirely through CompareTo, so both
 * follow the same matching rule.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    public class cAttestationRectificativeCollection
        : cSerializeBase, IComparable<cAttestationRectificativeCollection>,
        IEquatable<cAttestationRectificativeCollection>, IModificationsLister<cAttestationRectificativeCollection>
    {
        public const string TAGNAME = "attestations";

        private List<cAttestationRectificative> _lstItems;

        public cAttestationRectificativeCollection()
        {
            this._lstItems = new List<cAttestationRectificative>();
        }

        /// <summary>
        /// Builds a new item for each source item, so editing the copy's items leaves the source
        /// collection's items unchanged.
        /// </summary>
        public cAttestationRectificativeCollection(cAttestationRectificativeCollection pAttestationRectificativeCollection)
        {
            this._lstItems = new List<cAttestationRectificative>();
            foreach (cAttestationRectificative vAR in pAttestationRectificativeCollection._lstItems)
            {
                this._lstItems.Add(new cAttestationRectificative(vAR));
            }
        }

        public int Count
        {
            get
            {
                return this._lstItems.Count;
            }
        }

        public List<cAttestationRectificative> Items
        {
            get
            {
                return this._lstItems;
            }
            set 
            {
                if (value == null)
                {
                    this._lstItems = new List<cAttestationRectificative>();
                }
                else
                {
                    this._lstItems = value;
                }
            }
        }

        /// <summary>
        /// Both get and set throw ArgumentException, not ArgumentOutOfRangeException, for an index
        /// outside 0..Count-1.
        /// </summary>
        public cAttestationRectificative this[int index]
        {
            get
            {
                if (index < 0 || index >= this._lstItems.Count)
                    throw new ArgumentException(String.Format("Index {0} is out of range !", index), "index");
                return this._lstItems[index];
            }
            set
            {
                if (index < 0 || index >= this._lstItems.Count)
                    throw new ArgumentException(String.Format("Index {0} is out of range !", index), "index");
                this._lstItems[index] = value;
            }
        }

        public void Add(cAttestationRectificative pAR)
        {
            if (pAR == null)
            {
                throw new ArgumentNullException("pAR", "Cannot add a null object to the collection !");
            }
            else
            {
                this._lstItems.Add(pAR);
            }
        }

        public void Clear()
        {
            this._lstItems.Clear();
        }

        #region IComparable<cAttestationRectificativeCollection> Membres

        /// <summary>
        /// Null gives -1. Each item of this collection is looked for in other: it counts as matched
        /// at the first equal item, and if it compares lower than every item of other the method
        /// returns -1 at once (with other empty, any item of this does so). The result is 0 only
        /// when both counts are equal and every item of this found a match, otherwise 1. Example:
        /// [A] against [A] gives one match and equal counts, so 0; an empty collection against [A]
        /// skips the loop and, the counts differing, gives 1.
        /// </summary>
        public int CompareTo(cAttestationRectificativeCollection other)
        {
            if (other == null)
            {
                return -1;
            }

            int i32NumEquals = 0;
            int i32Result, i32Count;
            foreach(cAttestationRectificative vAR1 in this._lstItems)
            {
                i32Count = 0;
                foreach (cAttestationRectificative vAR2 in other._lstItems)
                {
                    i32Result = vAR1.CompareTo(vAR2);
                    if (i32Result < 0)
                    {
                        i32Count++;
                        continue;
                    }
                    else if(i32Result == 0)
                    {
                        // Several items of this that equal the same item of other each count as a
                        // match, so matching is not one-to-one.
                        i32NumEquals++;
                        break;
                    }
                }
                if (i32Count == other._lstItems.Count)
                {
                    return -1;
                }
            }
            if (this._lstItems.Count == other._lstItems.Count && this._lstItems.Count == i32NumEquals)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        #endregion

        #region IEquatable<cAttestationRectificativeCollection> Membres

        /// <summary>
        /// A null argument gives false, since CompareTo returns -1 for it.
        /// </summary>
        public bool Equals(cAttestationRectificativeCollection other)
        {
            return this.CompareTo(other) == 0;
        }

        #endregion

        #region IModificationsLister<cAttestationRectificativeCollection> Membres

        /// <summary>
        /// DateTime.MinValue means no date and drops the bracket, so index 2 with a set date gives
        /// "2ème attestation (dd/MM/yyyy)" and index 1 without one gives "1ère attestation".
        /// </summary>
        private static string _GetModificationLabel(uint puiIndex, cAttestationRectificative pAttestationRectificative)
        {
            string vStrDate;
            if(pAttestationRectificative.dteDate == DateTime.MinValue)
            {
                vStrDate = "";
            }
            else
            {
                vStrDate = string.Format(" ({0})", pAttestationRectificative.dteDate.ToString("dd/MM/yyyy"));
            }
            if (puiIndex == 1)
            {
                return string.Format("1ère attestation{0}", vStrDate);
            }
            else
            {
                return string.Format("{0}ème attestation{1}", puiIndex, vStrDate);
            }
        }

        /// <summary>
        /// The argument's items are passed first and this collection's items second; a null
        /// argument yields an empty list.
        /// </summary>
        public List<cComparedValue> GetModifications(cAttestationRectificativeCollection pAttestationsRectificatives, string pStrNumActe)
        {
            List<cComparedValue> vLstModifications = new List<cComparedValue>();
            if (pAttestationsRectificatives != null)
            {
                cComparedValue.GetModifications<cAttestationRectificative>(
                    cAttestationRectificativeCollection._GetModificationLabel,
                    pAttestationsRectificatives.Items, this.Items,
                    ref vLstModifications, pStrNumActe, true);
            }
            return vLstModifications;
        }

        #endregion

        public cAttestationRectificative RemoveAt(int index)
        {
            if (index < 0 || index >= this._lstItems.Count)
                throw new ArgumentException(String.Format("Index {0} is out of range !", index), "index");
            cAttestationRectificative vResult = this._lstItems[index];
            this._lstItems.RemoveAt(index);
            return vResult;
        }

        #region cSerializeBase Membres

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach(cAttestationRectificative vAR in this.Items)
            {
                vAR.Serialize(pSerialisedNode);
            }
        }

        /// <summary>
        /// Replaces the list through the Items setter and adds one new item per child element named
        /// "attestation", in document order.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this.Items = new List<cAttestationRectificative>();
            cAttestationRectificative vAR;
            foreach (XmlNode vNode in pDeserialisedNode.SelectNodes("attestation"))
            {
                vAR = new cAttestationRectificative();
                vAR.Deserialize(vNode);
                this.Items.Add(vAR);
            }
        }

        #endregion
    }
}
