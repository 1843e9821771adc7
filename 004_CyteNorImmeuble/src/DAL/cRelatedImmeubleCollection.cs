/*
 * Holds an ordered list of cRelatedImmeuble entries that is written to and read from XML through
 * the cSerializeBase hooks. The copy constructor makes a deep copy by passing each entry to
 * cRelatedImmeuble's copy constructor. Enumeration uses a nested enumerator that reads the
 * collection's list field directly by index, so adding or removing items during a foreach changes
 * what it visits instead of throwing. Deserializing replaces the whole list with one new entry per
 * "related-immeuble" child node, which drops any earlier contents.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;
using System.Diagnostics;

namespace CyteNor.Immeuble.DAL
{
    public class cRelatedImmeubleCollection : cSerializeBase, IEnumerable<cRelatedImmeuble>
    {

        #region CONSTANTS

        public const string TAGNAME = "related-immeubles";

        #endregion

        #region FIELDS

        private List<cRelatedImmeuble> _Items;

        #endregion

        #region CONSTRUCTORS

        public cRelatedImmeubleCollection()
        {
            _Items = new List<cRelatedImmeuble>();
        }

        /// <summary>
        /// Every entry is rebuilt through cRelatedImmeuble's own copy constructor, so the two
        /// collections hold separate instances.
        /// </summary>
        public cRelatedImmeubleCollection(cRelatedImmeubleCollection pRelatedImmeubleCollection)
        {
            Debug.Assert(pRelatedImmeubleCollection != null);

            this._Items = new List<cRelatedImmeuble>();
            foreach (cRelatedImmeuble curRelatedImmeuble in pRelatedImmeubleCollection._Items)
            {
                _Items.Add(new cRelatedImmeuble(curRelatedImmeuble));
            }
        }

        #endregion  

        #region PROPERTIES

        public int Count
        {
            get
            {
                return _Items.Count;
            }
        }

        /// <summary>
        /// For an index at or past Count this returns null instead of throwing; with 3 items, index
        /// 3 gives null. A negative index is not checked here and reaches the list indexer, which
        /// throws.
        /// </summary>
        public cRelatedImmeuble this[int pI32Index]
        {
            get
            {
                if (_Items != null && pI32Index < _Items.Count)
                {
                    return (cRelatedImmeuble)_Items[pI32Index];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region METHODS

        public void Add(cRelatedImmeuble pRI)
        {
            _Items.Add(pRI);
        }

        public void Clear()
        {
            _Items.Clear();
        }

        #endregion

        #region ENUMERATORS

        public IEnumerator<cRelatedImmeuble> GetEnumerator()
        {
            return (new cRelatedImmeubleCollectionEnumerator(this));
        }

        #endregion

        #region INTERFACES

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region MAGIC FUNCTIONS
        /// <summary>
        /// Returns the removed entry to the caller. An index outside 0 to Count-1 throws from the
        /// list indexer before anything is removed.
        /// </summary>
        public cRelatedImmeuble RemoveAt(int pI32Index)
        {
            cRelatedImmeuble RI = _Items[pI32Index];
            _Items.RemoveAt(pI32Index);
            return RI;
        }
        #endregion  
 
        #region CLASS cRelatedImmeubleCollectionEnumerator

        public class cRelatedImmeubleCollectionEnumerator: IEnumerator<cRelatedImmeuble>
        {
            #region FIELDS

            private List<cRelatedImmeuble> _RelatedImmeubles;
            /// <summary>
            /// -1 places the enumerator before the first item, so the first MoveNext lands on index
            /// 0.
            /// </summary>
            private int _i32Index = -1;

            #endregion

            #region CONSTRUCTORS

            public cRelatedImmeubleCollectionEnumerator(cRelatedImmeubleCollection RelatedImmeubles)
            {
                Debug.Assert(RelatedImmeubles != null);
                // Keeps a reference to the collection's list, not a copy. A later OnDeserializing
                // assigns a new list, which an existing enumerator never sees.
                _RelatedImmeubles = RelatedImmeubles._Items;
            }

            #endregion

            #region PROPERTIES

            public cRelatedImmeuble Current
            {
                get
                {
                    // Hit before the first MoveNext and after MoveNext has returned false.
                    if (_i32Index < 0 || _i32Index >= _RelatedImmeubles.Count)
                        throw (new System.Exception("Out of bound"));
                    return _RelatedImmeubles[_i32Index];
                }
            }

            #endregion

            #region INTERFACES
            public void Dispose()
            {
                // No need to dispose
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return (Current);
                }
            }

            public bool MoveNext()
            {
                // Increments even past the end, so every later call also returns false. With 2
                // items, successive calls give true at 0, true at 1, then false at 2.
                return (++_i32Index < _RelatedImmeubles.Count);
            }

            public void Reset()
            {
                _i32Index = -1;
            }
            #endregion
        }

        #endregion

    #region XML SERIALIZATION / DESERIALIZATION

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // Each entry appends itself under the given node, so the XML keeps the list order.
            foreach (cRelatedImmeuble RI in _Items)
            {
                RI.Serialize(pSerialisedNode);
            }

        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // A fresh list stops a repeated deserialize from appending to old entries. The
            // relative XPath matches only direct children named related-immeuble.
            _Items = new List<cRelatedImmeuble>();
            foreach (XmlNode node in pDeserialisedNode.SelectNodes("related-immeuble"))
            {
                cRelatedImmeuble RI = new cRelatedImmeuble();
                RI.Deserialize(node);
                _Items.Add(RI);
            }
        }

    #endregion

    }
}
