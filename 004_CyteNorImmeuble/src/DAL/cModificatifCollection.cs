/*
 * Holds an ordered list of cModificatif items with list access, deep copy, comparison, change
 * listing and XML persistence. CompareTo matches each item of this collection against the other's
 * items regardless of order, and Equals reuses it. GetModifications hands both lists to
 * cComparedValue with a label built from each item's position and date. Serialization writes each
 * item under the "modificatifs" node, and deserialization rebuilds the list from its "modificatif"
 * children.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Classe representant une collection de Modificatifs
    /// </summary>
    public class cModificatifCollection : cSerializeBase, IComparable<cModificatifCollection>, IEquatable<cModificatifCollection>, IModificationsLister<cModificatifCollection>
    {
        public const string TAGNAME = "modificatifs";

        /// <summary>
        ///		Collection d'occurences
        /// </summary>
        private List<cModificatif> _lstItems = new List<cModificatif>();

        #region constructeurs
        /// <summary>
        /// constructeur vide
        /// </summary>
        public cModificatifCollection() { }
        /// <summary>
        /// contructeur de recopie
        /// </summary>
        /// <param name="pModificatifCollection"></param>
        public cModificatifCollection(cModificatifCollection pModificatifCollection)
        {
            // Checked only in debug builds. In a release build a null source fails with
            // NullReferenceException when its list is read below.
            System.Diagnostics.Debug.Assert(null != pModificatifCollection);
            _lstItems = new List<cModificatif>();
            foreach (cModificatif lModificatif in pModificatifCollection._lstItems)
            {
                // Each item is copied through its own copy constructor, so changes to the copy's
                // items do not reach the source's items.
                _lstItems.Add(new cModificatif(lModificatif));
            }
        }
        #endregion constructeurs

        #region accésseurs
        /// <summary>
        /// 		Collection d'occurences 
		/// </summary>
        public List<cModificatif> Items
        {
            get { return _lstItems; }
            set 
            {
                // Null is replaced by an empty list so Count, the loops and the indexer never see
                // null. Any other list is stored as is, so the caller and the collection share it.
                if (value == null)
                {
                    _lstItems = new List<cModificatif>();
                }
                else
                {
                    _lstItems = value;
                }
            }
        }
        public int Count
        {
            get { return _lstItems.Count; }
        }
        public cModificatif this[int index]
        {
            get
            {
                // The asserts run only in debug builds; in release an out-of-range index fails in
                // List itself with ArgumentOutOfRangeException.
                System.Diagnostics.Debug.Assert(0 <= index);
                System.Diagnostics.Debug.Assert(index < _lstItems.Count);
                return _lstItems[index];
            }
            set
            {
                System.Diagnostics.Debug.Assert(0 <= index);
                System.Diagnostics.Debug.Assert(index < _lstItems.Count);
                _lstItems[index] = value;
            }
        }

        public void Add(cModificatif pM)
        {
            System.Diagnostics.Debug.Assert(null != pM);
            _lstItems.Add(pM);
        }

        public void Clear()
        {
            _lstItems.Clear();
        }
        #endregion accésseurs

        #region methodes liées à l'interface IComparable
        /// <summary>
        /// Action de comparaison entre deux occurences
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(cModificatifCollection other)
        {
            if (null == other)
            {
                return -1;
            }
            else
            {
                // liEgalite counts items of this collection that found an equal item in the other
                // one, and it decides the 0 result below. liLocal counts the other items this item
                // sorts before.
                int liEgalite = 0;
                foreach (cModificatif lModificatif in _lstItems)
                {
                    int liLocal = 0;
                    foreach (cModificatif lModificatifOther in other._lstItems)
                    {
                        int liRetour = lModificatif.CompareTo(lModificatifOther);
                        if (liRetour < 0)
                        {
                            liLocal++;
                        }
                        else if (liRetour == 0)
                        {
                            liEgalite++;
                            break;
                        }
                    }
                    // If this item sorts before every item of the other collection, the result is
                    // -1. With an empty other collection this holds for the first item, so [A]
                    // against [] gives -1.
                    if (liLocal == other._lstItems.Count)
                    {
                        return -1;
                    }
                }
                // A result of 0 needs equal sizes and an equal match for each item. So [A, B]
                // against [B, A] gives 0, [] against [] gives 0, and [] against [X] gives 1.
                if (_lstItems.Count == other._lstItems.Count && _lstItems.Count == liEgalite)
                {
                    return 0;
                }
                else
                    return 1;
            }
        }

        #endregion

        #region methodes liées à l'interface IEquatable
        public bool Equals(cModificatifCollection other)
        {
            return CompareTo(other) == 0;
        }
        #endregion

        #region methodes liées à l'interface ICompare
        /// <summary>
        /// Position 1 gives "1er modificatif" and position 3 gives "3ème modificatif". Either is
        /// followed by the date as " (dd/MM/yyyy)" unless it is DateTime.MinValue.
        /// </summary>
        private static string _GetModificationLabel(uint puiIndex, cModificatif pModificatif)
        {
            string lstrDate;
            if (pModificatif.dteDateModificatif == DateTime.MinValue)
            {
                lstrDate = "";
            }
            else
            {
                lstrDate = string.Format(" ({0})", pModificatif.dteDateModificatif.ToString("dd/MM/yyyy"));
            }
            if (puiIndex == 1)
                return string.Format("1er modificatif{0}", lstrDate);
            return string.Format("{0}ème modificatif{1}", puiIndex, lstrDate);
        }
        /// <summary>
        /// Gets the modifications.
        /// </summary>
        /// <param name="pModificatifs">The p publ.</param>
        /// <returns></returns>
        public List<cComparedValue> GetModifications(cModificatifCollection pModificatifs, string pStrNumActe)
        {
            // A null argument yields an empty list. Otherwise the other collection's items go
            // first and this collection's items second.
            List<cComparedValue> llstModif = new List<cComparedValue>();
            if (pModificatifs != null)
            {
                cComparedValue.GetModifications<cModificatif>(
                     _GetModificationLabel, 
                     pModificatifs.Items, Items
                    , ref llstModif,pStrNumActe,true);
            }
            return llstModif;
        }
        #endregion

        public cModificatif RemoveAt(int index)
        {
            System.Diagnostics.Debug.Assert(0 <= index);
            System.Diagnostics.Debug.Assert(index < _lstItems.Count);
            cModificatif lModificatif = _lstItems[index];
            _lstItems.RemoveAt(index);
            return lModificatif;
        }

        #region methodes liées à l'interface ISerialize

        /// <summary>
        /// Noeud XML de sérialisation
        /// </summary>
        public override string TagName
        {
            get { return TAGNAME; }
        }
        /// <summary>
        /// Sérialisation
        /// </summary>
        /// <param name="pSerialisedNode">Le noeaud sérialisé</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach (cModificatif lModificatif in Items)
            {
                lModificatif.Serialize(pSerialisedNode);
            }
        }
        /// <summary>
        /// Désérialisation
        /// </summary>
        /// <param name="pDeserialisedNode">Le noeud désérialisé</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // A new list replaces the old one so reloading does not add to earlier items. A list
            // obtained from Items before this call no longer belongs to the collection.
            Items = new List<cModificatif>();
            // Only direct child elements named modificatif are read; other children are ignored.
            foreach (XmlNode lXmlNode in pDeserialisedNode.SelectNodes("modificatif"))
            {
                cModificatif lModificatif = new cModificatif();
                lModificatif.Deserialize(lXmlNode);
                Items.Add(lModificatif);
            }
        }
        #endregion

    }
}
