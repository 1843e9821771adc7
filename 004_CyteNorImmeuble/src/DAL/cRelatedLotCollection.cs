using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Collection de cRelatedLot
    /// </summary>
    public class cRelatedLotCollection : cSerializeBase, IEnumerable<cRelatedLot>
    {
        /// <summary>
        /// Sérialisation XML : Nom de l'élément racine
        /// </summary>
        public const string TAGNAME = "related-lots";

        /// <summary>
        /// Replaced with a new list on deserialization, so an enumerator made before that keeps
        /// walking the old list.
        /// </summary>
        private List<cRelatedLot> _Items;

        /// <summary>
        /// Contructeur
        /// </summary>
        public cRelatedLotCollection()
        {
            _Items = new List<cRelatedLot>();
        }

        /// <summary>
        /// Copy constructeur
        /// </summary>
        /// <param name="pRelatedLotCollection">La collection à copier</param>
        public cRelatedLotCollection(cRelatedLotCollection pRelatedLotCollection)
        {
            Debug.Assert(pRelatedLotCollection != null);

            _Items = new List<cRelatedLot>();

            // construction des objets liaisons de lots
            foreach (cRelatedLot i in pRelatedLotCollection._Items)
            {
                // Each item is copied, so editing the copy never changes the source collection.
                _Items.Add(new cRelatedLot(i));
            }
        }

        /// <summary>
        /// Nombre d'éléments dans la collection
        /// </summary>
        public int Count
        {
            get { return _Items.Count; }
        }

        /// <summary>
        /// Donne l'élément à l'index spécifié
        /// </summary>
        /// <param name="pI32Index">Index de l'élément à retrouver</param>
        /// <returns>L'élément</returns>
        public cRelatedLot this[int pI32Index]
        {
            get
            {
                // A negative index is not caught here and throws from List; an index past the end
                // returns null instead.
                if (_Items != null && pI32Index < _Items.Count)
                {
                    return _Items[pI32Index]; 
                }
                return null;
            }
        }

        /// <summary>
        /// Add la liaison de lots
        /// </summary>
        /// <param name="pRL">La liaison de lot</param>
        public void Add(cRelatedLot pRL)
        {
            _Items.Add(pRL);
        }

        /// <summary>
        /// Réinitialise la collection
        /// </summary>
        public void Clear()
        {
            _Items.Clear();
        }

        /// <summary>
        /// Retourne l'énumérateur de la collection
        /// </summary>
        /// <returns>L'énumérateur de la collection</returns>
        public IEnumerator<cRelatedLot> GetEnumerator()
        {
            // The enumerator reads the live list, so adding or removing items while enumerating is
            // not detected.
            return new cRelatedLotCollectionEnumerator(this);
        }

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Retire l'élément à l'index spécifié
        /// </summary>
        /// <param name="pI32Index">Index de l'élément à enlever</param>
        /// <returns>L'élément enlevé</returns>
        public cRelatedLot RemoveAt(int pI32Index)
        {
            cRelatedLot retVal;

            retVal = _Items[pI32Index];
            _Items.RemoveAt(pI32Index);
            return retVal;
        }

        #region cSerializeBase Members

        /// <summary>
        /// Nom de l'élément racine
        /// </summary>
        public override string TagName
        {
            get { return TAGNAME; }
        }

        /// <summary>
        /// Sérialisation XML : Appelé par la classe de base
        /// </summary>
        /// <param name="pSerialisedNode">Elément racine</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach (cRelatedLot i in _Items)
            {
                i.Serialize(pSerialisedNode);
            }
        }

        /// <summary>
        /// Décodage XML : Appelé par la classe de base
        /// </summary>
        /// <param name="pDeserialisedNode">Element Racine</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            cRelatedLot lot;

            // Loading replaces the whole content; items that were already held are dropped.
            _Items = new List<cRelatedLot>();
            // refaire la list
            foreach (XmlNode n in pDeserialisedNode.SelectNodes("related-lot"))
            {
                lot = new cRelatedLot();
                lot.Deserialize(n);
                _Items.Add(lot);
            }
        }

        #endregion

        /// <summary>
        /// Classe imbriquée permettant l'énumération d'une collection de lots.
        /// </summary>
        public class cRelatedLotCollectionEnumerator : IEnumerator<cRelatedLot>
        {
            private List<cRelatedLot> _RelatedLots;
            /// <summary>
            /// Starts before the first item; MoveNext must be called before Current is read.
            /// </summary>
            private int _i32Index = -1;

            /// <summary>
            /// Contructeur
            /// </summary>
            /// <param name="RelatedLots">La collection</param>
            public cRelatedLotCollectionEnumerator(cRelatedLotCollection RelatedLots)
            {
                Debug.Assert(RelatedLots != null);

                _RelatedLots = RelatedLots._Items;
            }

            #region IEnumerator Members

            /// <summary>
            /// L'élément courant
            /// </summary>
            public cRelatedLot Current
            {
                get
                {
                    if ((_i32Index < 0) || (_i32Index >= _RelatedLots.Count))
                    {
                        throw new Exception("Out of bound");
                    }
                    return _RelatedLots[_i32Index];
                }
            }

            #endregion

            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get { return this.Current; }
            }
        
            #endregion
        
            #region IDisposable Members

            public void Dispose()
            {
                
            }

            #endregion

            /// <summary>
            /// Passer à l'élément suivant, retourne false s'il n'y en a pas
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                // Each call moves forward one step, even once the end is reached.
                return (++_i32Index < _RelatedLots.Count);
            }

            /// <summary>
            /// Réinitialiser le pointeur de position de l'énumérateur
            /// </summary>
            public void Reset()
            {
                _i32Index = -1;
            }
        }
    }
}
