using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using CyteNor.Common.Xml;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Ordered list of relative effects belonging to one building; every item built here is given
    /// this collection as its owner.
    /// </summary>
    public class cEffetRelatifCollection : cSerializeBase, IModificationsLister<cEffetRelatifCollection>
    {
        public const string TAGNAME = "effets-relatifs";
        private cImmeuble _parent;
        private List<cEffetRelatif> _lstItems;

        public cEffetRelatifCollection(cImmeuble pParent)
        {
            if (null == pParent)
                throw new ArgumentNullException("pParent");
            _parent = pParent;
            _lstItems = new List<cEffetRelatif>();
        }

        /// <summary>
        /// Deep copy: each item is rebuilt with this collection as owner, so edits to the copy
        /// never reach the source. The source collection must not be null.
        /// </summary>
        public cEffetRelatifCollection(cImmeuble pParent, cEffetRelatifCollection pEffetRelatifCollection)
        {
            if (null == pParent)
                throw new ArgumentNullException("pParent");
            _parent = pParent;
            _lstItems = new List<cEffetRelatif>();
            foreach (cEffetRelatif lEffetRelatif in pEffetRelatifCollection._lstItems)
            {
                _lstItems.Add(new cEffetRelatif(this, lEffetRelatif));
            }
        }

        public List<cEffetRelatif> Items
        {
            get { return _lstItems; }
            // Assigning null resets to an empty list, so Items is never null; a non-null list is
            // kept as is, not copied.
            set
            {
                if (value == null)
                {
                    _lstItems = new List<cEffetRelatif>();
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
        public cImmeuble Parent
        {
            get { return _parent; }
        }
        /// <summary>
        /// Index bounds are only asserted in debug builds; in release an out-of-range index throws
        /// from the list itself.
        /// </summary>
        public cEffetRelatif this[int index]
        {
            get
            {
                Debug.Assert(0 <= index);
                Debug.Assert(index < _lstItems.Count);
                return _lstItems[index];
            }
            set
            {
                Debug.Assert(0 <= index);
                Debug.Assert(index < _lstItems.Count);
                _lstItems[index] = value;
            }
        }

        public void Add(cEffetRelatif pEffetRelatif)
        {
            Debug.Assert(null != pEffetRelatif);
            _lstItems.Add(pEffetRelatif);
        }

        public void Clear()
        {
            _lstItems.Clear();
        }

        /// <summary>
        /// Label for the n-th item, 1-based: 1 gives "1er effet relatif", 3 gives "3ème effet
        /// relatif (05/02/2020)". An unset date (MinValue) adds no suffix.
        /// </summary>
        private static string _GetModificationLabel(uint puiIndex, cEffetRelatif pEffetRelatif)
        {
            string lstrDate;
            if (pEffetRelatif.dteDateEffetRelatif == DateTime.MinValue)
            {
                lstrDate = "";
            }
            else
            {
                lstrDate = string.Format(" ({0})", pEffetRelatif.dteDateEffetRelatif.ToString("dd/MM/yyyy"));
            }
            if (puiIndex == 1)
                return string.Format("1er effet relatif{0}", lstrDate);
            return string.Format("{0}ème effet relatif{1}", puiIndex, lstrDate);
        }
        
        #region methodes liées à l'interface ICompare
        /// <summary>
        /// Gets the modifications.
        /// </summary>
        /// <param name="pEffetsRelatifs">The p publ.</param>
        /// <returns></returns>
        public List<cComparedValue> GetModifications(cEffetRelatifCollection pEffetsRelatifs, string pStrNumActe)
        {
            List<cComparedValue> llstModif = new List<cComparedValue>();
            // Liste des ID de lots de l'acte au moment de la génération des modifs sur la collection des effets relatifs :
            // Balyage de la liste des effets relatifs de la source (optienneSource) :
            // Pour chaque effet relatif source :
            //  parcours simple de la liste des cRelationEffetRelatiefLot, si l'un de ces lots est dans la liste des IDs de lots de l'acte :
            //      O => l'extraire pour la comparaison.
            //      N => on ne le prend pas en compte, car les espaces de lots n'ont pas d'influence dans les modifications liées aux effets relatifs
            
            // Idem mais avec la collection sur le lot en cours (optienneCible) : extraction des EffetRelatif intéressants

            if (pEffetsRelatifs != null)
            {
                // Récupération des effets relatifs qui concernent des lots dans l'acte étudié 
                List<cEffetRelatif> lstEffetRelatifToDisplayOld;
                // The parent complex building is found either from the lot that owns the building
                // or, when there is no lot, from the building itself cast to cImmeubleComplexe; a
                // null result disables deed filtering.
                cImmeubleComplexe lCurImmeubleComplexePArent;
                if (pEffetsRelatifs.Parent.Lot == null)
                    lCurImmeubleComplexePArent = pEffetsRelatifs.Parent as cImmeubleComplexe;
                else
                    lCurImmeubleComplexePArent = pEffetsRelatifs.Parent.Lot.ImmeubleComplexeParent;
                // An effect with no lot relation never matches, so it is dropped whenever
                // filtering applies.
                if (!string.IsNullOrEmpty(pStrNumActe) && lCurImmeubleComplexePArent != null)
                {
                    // Recupération des Ids des lots de l'acte :
                    List<int> lstOldLotsIDs = lCurImmeubleComplexePArent.Lots.LotsSelectionnesParActe[pStrNumActe].ConvertAll<Int32>(
                            delegate(cLot pLot) { return pLot.i32Id; });

                    lstEffetRelatifToDisplayOld = pEffetsRelatifs.Items.FindAll(
                        delegate(cEffetRelatif pEffetRelatif)
                        {
                            foreach (cRelationEffetRelatifLot lRelationEffetRelatifLot in pEffetRelatif.RelationsEffetsRelatifsLots.Items)
                            {
                                if (lstOldLotsIDs.Contains(lRelationEffetRelatifLot.i32IdLot))
                                    return true;
                            }
                            return false;
                        });
                }
                else
                    lstEffetRelatifToDisplayOld = pEffetsRelatifs.Items;

                List<cEffetRelatif> lstEffetRelatifToDisplayNew;
                // The lot test and the branches both read this Parent, so the branch is
                // chosen by the current building.
                if (Parent.Lot == null)
                    lCurImmeubleComplexePArent = Parent as cImmeubleComplexe;
                else
                    lCurImmeubleComplexePArent = Parent.Lot.ImmeubleComplexeParent;
                if (!string.IsNullOrEmpty(pStrNumActe) && lCurImmeubleComplexePArent != null)
                {
                    // Recupération des Ids des lots de l'acte :
                    List<int> lstNewLotsIDs = lCurImmeubleComplexePArent.Lots.LotsSelectionnesParActe[pStrNumActe].ConvertAll<Int32>(
                            delegate(cLot pLot) { return pLot.i32Id; });

                    lstEffetRelatifToDisplayNew = Items.FindAll(
                        delegate(cEffetRelatif pEffetRelatif)
                        {
                            foreach (cRelationEffetRelatifLot lRelationEffetRelatifLot in pEffetRelatif.RelationsEffetsRelatifsLots.Items)
                            {
                                if (lstNewLotsIDs.Contains(lRelationEffetRelatifLot.i32IdLot))
                                    return true;
                            }
                            return false;
                        });
                }
                else
                    lstEffetRelatifToDisplayNew = Items;

                
                // Old list first, new list second; swapping them would invert additions and
                // removals in the result.
                cComparedValue.GetModifications<cEffetRelatif>(
                     _GetModificationLabel, 
                     lstEffetRelatifToDisplayOld, lstEffetRelatifToDisplayNew
                    , ref llstModif,pStrNumActe
                    //case beneficiare crochet, ne pas comparer sur le lot => risque de deplacement scinde => risque de rapprochement non voulu
                    ,true);
            }
            return llstModif;
        }

        #endregion

        public cEffetRelatif RemoveAt(int index)
        {
            Debug.Assert(0 <= index);
            Debug.Assert(index < _lstItems.Count);
            cEffetRelatif lEffetRelatif = _lstItems[index];
            _lstItems.RemoveAt(index);
            return lEffetRelatif;
        }

        public override string TagName
        {
            get { return TAGNAME; }
        }

        /// <summary>
        /// Each item writes its own child node under the collection node, in list order.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach (cEffetRelatif lEffetRelatif in Items)
            {
                lEffetRelatif.Serialize(pSerialisedNode);
            }
        }

        /// <summary>
        /// Only direct "effet-relatif" children are read; the list is replaced, not merged, and
        /// each item is owned by this collection.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            Items = new List<cEffetRelatif>();
            foreach (XmlNode lXmlNode in pDeserialisedNode.SelectNodes("effet-relatif"))
            {
                cEffetRelatif lEffetRelatif = new cEffetRelatif(this);
                lEffetRelatif.Deserialize(lXmlNode);
                Items.Add(lEffetRelatif);
            }
        }
    }
}
