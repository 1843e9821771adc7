/*
 * Keeps the ordered list of cAdresse objects belonging to one cImmeuble. It offers index access,
 * adding and removing, a comparison against another collection that produces labelled change
 * records, and XML (de)serialisation under the "adresses" tag. Each address is created with this
 * collection as its owner, both when copying another collection and when reading XML, so the
 * addresses and the collection stay linked to the same cImmeuble.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;


namespace CyteNor.Immeuble.DAL
{
    public class cAdresseCollection : cSerializeBase,IModificationsLister<cAdresseCollection>
    {
        public const string TAGNAME = "adresses";

        #region Variables
        private List<cAdresse> _Items;
        private cImmeuble _parent;
        #endregion

        #region Constructeurs
        public cAdresseCollection(cImmeuble pParent)
        {
            this._Items = new List<cAdresse>();
            this._parent = pParent;
        }

        /// <summary>
        /// Copies each address with the new collection as its owner rather than reusing the source
        /// objects; the parent is assigned only after the loop, so during their construction the
        /// copies see a collection whose Parent is still null.
        /// </summary>
        public cAdresseCollection(cAdresseCollection pAdresseCollection, cImmeuble pParent)
        {
            this._Items = new List<cAdresse>();
            foreach (cAdresse vAdresse in pAdresseCollection._Items)
            {
                _Items.Add(new cAdresse(vAdresse, this));
            }
            this._parent = pParent;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Reading outside 0..Count-1 returns null, but writing outside that range is not checked
        /// here and the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public cAdresse this[int pi32Index]
        {
            get
            {
                if ((pi32Index >= 0) && (pi32Index < this._Items.Count))
                {
                    return this._Items[pi32Index];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this._Items[pi32Index] = value;
            }
        }

        public void Add(cAdresse pAdresse)
        {
            this._Items.Add(pAdresse);
        }

        /// <summary>
        /// Builds the position label used in change lists, e.g. index 1 with locality "X" gives
        /// "1ère adresse (X)" and index 3 with no locality gives "3ème adresse".
        /// </summary>
        private static string _GetModificationLabel(uint puiIndex, cAdresse pAdresse)
        {
            string vStrLieuDit;
            if (string.IsNullOrEmpty(pAdresse.strLocalite))
            {
                vStrLieuDit = "";
            }
            else
            {
                vStrLieuDit = string.Format(" ({0})", pAdresse.strLocalite);
            }
            if (puiIndex == 1)
            {
                return string.Format("1ère adresse{0}", vStrLieuDit);
            }
            else
            {
                return string.Format("{0}ème adresse{1}", puiIndex, vStrLieuDit);
            }
        }

        /// <summary>
        /// Passes pAdresses first and this collection's items second to the shared comparer; with a
        /// null argument the result is an empty list.
        /// </summary>
        public List<cComparedValue> GetModifications(cAdresseCollection pAdresses, string pStrNumActe)
        {
            List<cComparedValue> vLstModifications = new List<cComparedValue>();
            if (pAdresses != null)
            {
                cComparedValue.GetModifications<cAdresse>(
                    cAdresseCollection._GetModificationLabel,
                    pAdresses.Items, this.Items,
                    ref vLstModifications, pStrNumActe, true);
            }
            return vLstModifications;
        }

        /// <summary>
        /// Returns the removed address; an out-of-range index throws from List.RemoveAt.
        /// </summary>
        public cAdresse RemoveAt(int pI32Index)
        {
            cAdresse v = (cAdresse)this._Items[pI32Index];
            this._Items.RemoveAt(pI32Index);
            return v;
        }
        #endregion

        #region Propriétés
        public cImmeuble Parent
        {
            get
            {
                return (this._parent);
            }
            set
            {
                this._parent = value;
            }
        }
        public int Count
        {
            get
            {
                return (this._Items.Count);
            }
        }
        /// <summary>
        /// The getter hands out the live list, so changes made through it change this collection;
        /// assigning null installs an empty list so Count and enumeration do not meet a null list.
        /// </summary>
        public List<cAdresse> Items
        {
            get
            {
                return (this._Items);
            }
            set
            {
                if (value == null)
                {
                    this._Items = new List<cAdresse>();
                }
                else
                {
                    this._Items = value;
                }
            }
        }
        #endregion

        #region cSerializeBase Membres

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach (cAdresse vAdresse in this._Items)
            {
                vAdresse.Serialize(pSerialisedNode);
            }
        }

        /// <summary>
        /// Discards the current items, then builds one address per child element named "adresse";
        /// other child elements are ignored.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this._Items = new List<cAdresse>();
            cAdresse vAdresse;
            foreach (XmlNode vNode in pDeserialisedNode.SelectNodes("adresse"))
            {
                vAdresse = new cAdresse(this);
                vAdresse.Deserialize(vNode);
                this._Items.Add(vAdresse);
            }
        }
        #endregion
    }
}
