/*
 * Holds two XML helpers. XslFile maps a small integer id to one of a fixed set of XSL file names,
 * and its static properties return a fresh instance per id; derived classes can supply their own
 * name table through GetXmlFilesNames. cSerializedList<T> is a list of serializable items that
 * itself derives from cSerializeBase. It stores copies made by a subclass-supplied delegate when
 * items arrive through constructors, Add, Insert or AddRange. It rebuilds its contents from child
 * XML nodes with a second delegate and writes them back by asking each item to serialize into the
 * parent node. Its equality and comparison ignore item order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace CyteNor.Common.Xml
{
    public class XslFile
    {
        /// <summary>
        /// Index into the array returned by GetXmlFilesNames.
        /// </summary>
        protected readonly int _Id;

        protected XslFile(int pId) 
        {
            _Id = pId;
        }

        /// <summary>
        /// Order must match the Id enum below: position 0 is read for COMMON_ConversionTypeVoie, 1
        /// for COMMON_RemoveNameSpace, 2 for COMMON_XmlDefault.
        /// </summary>
        private static string[] _strXmlFilesNames = {
                                                       "ConversionTypeVoie.xsl",
                                                       "removenamespace.xsl",
                                                       "XmlDefault.xsl"
                                                   };

        protected virtual string[] GetXmlFilesNames()
        {
            return _strXmlFilesNames;
        }

        /// <summary>
        /// Each read creates a new instance, so two reads are never the same reference.
        /// </summary>
        public static XslFile COMMON_ConversionTypeVoie
        {
            get
            {
                return new XslFile((int) Id.COMMON_ConversionTypeVoie);
            }
        }

        public static XslFile COMMON_RemoveNameSpace
        {
            get
            {
                return new XslFile((int)Id.COMMON_RemoveNameSpace);
            }
        }

        public static XslFile COMMON_XmlDefault
        {
            get
            {
                return new XslFile((int)Id.COMMON_XmlDefault);
            }
        }

        public string strFileName
        {
            // An id beyond the array length throws IndexOutOfRangeException.
            get { return GetXmlFilesNames()[_Id]; }
        }

        private enum Id
        {
            COMMON_ConversionTypeVoie = 0
            , COMMON_RemoveNameSpace = 1
            , COMMON_XmlDefault = 2
        }
    }

    public abstract class cSerializedList<T>
      : cSerializeBase
      , IEnumerable<T>
      , IComparable<cSerializedList<T>>
      , IEquatable<cSerializedList<T>>
      , IList<T>
      where T : cSerializeBase, IComparable<T>
    {
        /// <summary>
        /// Supplied by the derived class. One makes the stored copy of an incoming item, the other
        /// builds an item from an XML node; a null result from either means the item is skipped.
        /// </summary>
        protected delegate T CopyChild(T other);
        protected delegate T DeserializeChild(XmlNode pDeserializedNode);

        private CopyChild _copyChild;
        private DeserializeChild _deserializeChild;
	    private List<T> _lstItems;

        /// <summary>
        /// Every constructor rejects missing delegates with ArgumentNullException first, since
        /// later adds and deserialization call them unconditionally.
        /// </summary>
        protected cSerializedList(CopyChild pCopyChild, DeserializeChild pDeserializeChild)
        {
            if (pCopyChild == null || pDeserializeChild == null)
            {
                throw new ArgumentNullException();
            }

            _copyChild = pCopyChild;
            _deserializeChild = pDeserializeChild;
            _lstItems = new List<T>();
        }

        protected cSerializedList(CopyChild pCopyChild, DeserializeChild pDeserializeChild, IEnumerable<T> pItems)
        {
            if (pCopyChild == null || pDeserializeChild == null)
            {
                throw new ArgumentNullException();
            }

            _copyChild = pCopyChild;
            _deserializeChild = pDeserializeChild;
            _lstItems = new List<T>();

            // A null source leaves the list empty; each source item is stored as the copy
            // delegate's result, not as passed.
            if (pItems != null)
            {
                foreach (T item in pItems)
                {
                    T copiedItem = _copyChild(item);
                    if (copiedItem != null)
                    {
                        _lstItems.Add(copiedItem);
                    }
                }
            }
        }

        protected cSerializedList(CopyChild pCopyChild, DeserializeChild pDeserializeChild, params T[] pItems)
        {
            if (pCopyChild == null || pDeserializeChild == null)
            {
                throw new ArgumentNullException();
            }

            _copyChild = pCopyChild;
            _deserializeChild = pDeserializeChild;
            _lstItems = new List<T>();

            if (pItems != null)
            {
                foreach (T item in pItems)
                {
                    T copiedItem = _copyChild(item);
                    if (copiedItem != null)
                    {
                        _lstItems.Add(copiedItem);
                    }
                }
            }
        }

        protected cSerializedList(CopyChild pCopyChild, DeserializeChild pDeserializeChild, cSerializedList<T> pSerializedList)
        {
            if (pCopyChild == null || pDeserializeChild == null)
            {
                throw new ArgumentNullException();
            }

            _copyChild = pCopyChild;
            _deserializeChild = pDeserializeChild;
            _lstItems = new List<T>();

            if (pSerializedList != null)
            {
                foreach (T item in pSerializedList._lstItems)
                {
                    T copiedItem = _copyChild(item);
                    if(copiedItem != null)
                    {
                        _lstItems.Add(copiedItem);
                    }
                }
            }
        }

        /// <summary>
        /// Deserializes immediately. This calls the abstract _strItemTagName before the derived
        /// constructor body has run, so overrides must not depend on fields that constructor sets.
        /// </summary>
        protected cSerializedList(CopyChild pCopyChild, DeserializeChild pDeserializeChild, XmlNode pParentNode)
        {
            if (pCopyChild == null || pDeserializeChild == null)
            {
                throw new ArgumentNullException();
            }

            _copyChild = pCopyChild;
            _deserializeChild = pDeserializeChild;
            _lstItems = new List<T>();

            if (pParentNode != null)
            {
                OnDeserializing(pParentNode);
            }
        }
     
        /// <summary>
        /// XPath evaluated relative to the parent node, selecting the child nodes that each hold
        /// one item.
        /// </summary>
        protected abstract string _strItemTagName
        {
            get;
        }

        protected override bool bolSerialize
        {
            // True only when at least one item is held.
            get { return _lstItems.Count > 0; }
        }

        public int Count
        {
            get { return _lstItems.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Out-of-range reads return null instead of throwing, and out-of-range writes are ignored.
        /// A write stores the value itself without passing it through the copy delegate.
        /// </summary>
        public T this[ int index ]
        {
            get
            {
                if (0 <= index && index < _lstItems.Count)
                {
                    return _lstItems[ index ];
                }

                return default(T);
            }

            set
            {
                if (0 <= index && index < _lstItems.Count)
                {
                    _lstItems[ index ] = value;
                }
            }
        }

        /// <summary>
        /// Returns the inner list itself, not a copy, so changes made through it bypass the copy
        /// delegate and show up in this object.
        /// </summary>
        public static explicit operator List<T>(cSerializedList<T> pSerializedList)
        {
            if (pSerializedList == null)
            {
                return null;
            }
            else
            {
                return pSerializedList._lstItems;
            }
        }

        public override int GetHashCode()
        {
            return _lstItems.GetHashCode();
        }

        #region ICollection<T> Members

        /// <summary>
        /// Stores the copy, not the argument, and a null copy adds nothing. Contains, IndexOf and
        /// Remove then look items up with T's default equality, so finding the original argument
        /// depends on how T defines Equals.
        /// </summary>
        public void Add(T item)
        {
            T copiedItem = _copyChild(item);
            if (copiedItem != null)
            {
                _lstItems.Add(copiedItem);
            }
        }

        public void Clear()
        {
            _lstItems.Clear();
        }

        public bool Contains(T item)
        {
            return _lstItems.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _lstItems.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return _lstItems.Remove(item);
        }

        #endregion

        #region IComparable<cSerializedList<T>> Members

        /// <summary>
        /// Compare without considering order of childs
        /// </summary>
        public int CompareTo(cSerializedList<T> other)
        {
            // A null other gives -1. Each child of this list is paired with the first
            // not-yet-matched equal child of other. If a child is smaller than every child of
            // other, the result is -1 at once. After the scan, 0 needs equal counts and every
            // child matched; otherwise the result is 1.
            if (other == null)
            {
                return -1;
            }
            else
            {
                int nNbChildEqual = 0;
                // Marks children of other that are already paired, so a duplicate must appear the
                // same number of times on both sides.
                bool[] bolMatched = new bool[other._lstItems.Count];

                foreach (T thisChild in _lstItems)
                {
                    int nNbBiggerChild = 0;
                    int nOtherIndex = -1;

                    foreach (T otherChild in other._lstItems)
                    {
                        nOtherIndex += 1;
                        int nIsChildEqual = thisChild.CompareTo(otherChild);

                        if (nIsChildEqual < 0)
                        {
                            nNbBiggerChild += 1;
                        }
                        else if (nIsChildEqual == 0 && !bolMatched[nOtherIndex])
                        {
                            bolMatched[nOtherIndex] = true;
                            nNbChildEqual += 1;
                            break;
                        }
                    }

                    // Trace: this {0}, other {5, 7}: 0 is smaller than both, 2 equals the count 2,
                    // so -1. This {1, 2}, other {2, 1}: 1 is smaller than 2 then matches 1, and 2
                    // matches 2, giving two matches and 0. A non-empty list against an empty one
                    // also returns -1 here, since 0 equals the count 0.
                    if (nNbBiggerChild == other._lstItems.Count)
                    {
                        return -1;
                    }
                }

                // Two empty lists compare equal; an empty list against a non-empty one reaches
                // here and returns 1.
                if (_lstItems.Count == other._lstItems.Count && _lstItems.Count == nNbChildEqual)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }

        #endregion

        #region IEnumerable Members

        #region IEnumerable Members

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            // Enumerates the inner list directly; changing the list during enumeration makes
            // List<T>'s enumerator throw InvalidOperationException.
            return (IEnumerator)_lstItems.GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return (IEnumerator<T>)_lstItems.GetEnumerator();
        }

        #endregion
        #endregion

        #region IEquatable<cSerializedList<T>> Members

        public bool Equals(cSerializedList<T> other)
        {
            // Same order-insensitive rule as CompareTo, so {a, b} equals {b, a}.
            return CompareTo(other) == 0;
        }

        #endregion

        #region IList<T> Members

        public int IndexOf(T item)
        {
            return _lstItems.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            // A null copy returns before the index is used; otherwise List<T>.Insert throws for an
            // index outside 0..Count.
            T copiedItem = _copyChild(item);

            if (copiedItem != null) 
            {
                _lstItems.Insert(index, copiedItem);
            }
        }

        public void RemoveAt(int index)
        {
            _lstItems.RemoveAt(index);
        }

        #endregion

        protected override void OnDeserializing(XmlNode pDeserializedNode)
        {
            // Clears the current items first, so deserializing replaces the contents; nodes whose
            // delegate result is null are skipped.
            _lstItems.Clear();

            foreach (XmlNode node in pDeserializedNode.SelectNodes(_strItemTagName))
            {
                T item = _deserializeChild(node);

                if (item != null)
                {
                    _lstItems.Add(item);
                }
            }
        }

        protected override void OnSerializing(XmlNode pSerializedNode)
        {
            // Each item writes itself into the same parent node, so the output follows the current
            // list order.
            foreach (T item in _lstItems)
            {
                item.Serialize(pSerializedNode);
            }
        }

        /// <summary>
        /// Same copy-and-skip-null rule as Add; a null collection is ignored.
        /// </summary>
        public void AddRange(IEnumerable<T> collection)
        {
            if (collection != null) 
            {
                foreach (T item in collection)
                {
                    T copiedItem = _copyChild(item);
                    if (copiedItem != null)
                    {
                        _lstItems.Add(copiedItem);
                    }
                }
            }
        }

        /// <summary>
        /// This and the remaining members forward straight to the inner list, so items they return
        /// are the stored instances; FindAll and ConvertAll build new lists.
        /// </summary>
        public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
        {
            return _lstItems.ConvertAll<TOutput>(converter);
        }

        public T Find(Predicate<T> match)
        {
            return _lstItems.Find(match);
        }

        public List<T> FindAll(Predicate<T> match)
        {
            return _lstItems.FindAll(match);
        }

        public int FindIndex(Predicate<T> match)
        {
            return _lstItems.FindIndex(match);
        }

        public int FindIndex(int startIndex, Predicate<T> match)
        {
            return _lstItems.FindIndex(startIndex, match);
        }

        public int FindIndex(int startIndex, int count, Predicate<T> match)
        {
            return _lstItems.FindIndex(startIndex, count, match);
        }

        public T FindLast(Predicate<T> match)
        {
            return _lstItems.FindLast(match);
        }

        public int FindLastIndex(Predicate<T> match)
        {
            return _lstItems.FindLastIndex(match);
        }

        public int FindLastIndex(int startIndex, Predicate<T> match)
        {
            return _lstItems.FindLastIndex(startIndex, match);
        }

        public int FindLastIndex(int startIndex, int count, Predicate<T> match)
        {
            return _lstItems.FindLastIndex(startIndex, count, match);
        }

        public void ForEach(Action<T> action)
        {
            _lstItems.ForEach(action);
        }

        public int RemoveAll(Predicate<T> match)
        {
            return _lstItems.RemoveAll(match);
        }

        public void RemoveRange(int index, int count)
        {
            _lstItems.RemoveRange(index, count);
        }

        public void Sort()
        {
            // Orders by T's IComparable<T>, which List<T>.Sort() uses through the default
            // comparer.
            _lstItems.Sort();
        }

        public void Sort(Comparison<T> comparison)
        {
            _lstItems.Sort(comparison);
        }

        public void Sort(IComparer<T> comparer)
        {
            _lstItems.Sort(comparer);
        }

        public void Sort(int index, int count, IComparer<T> comparer)
        {
            _lstItems.Sort(index, count, comparer);
        }

        public T[] ToArray()
        {
            return _lstItems.ToArray();
        }

        public void TrimExcess()
        {
            _lstItems.TrimExcess();
        }

        public bool TrueForAll(Predicate<T> match)
        {
            return _lstItems.TrueForAll(match);
        }
	}
}
