/*
 * Pairs an enum value with display text. Comparing with a bare E value uses the enum's own
 * ordering, while comparing or equating two items uses their text. Two items with different values
 * but the same text therefore count as equal, and ToString returns the text.
 */
using System;

namespace CyteNor.Common.ComposantGenerique
{
    public class cStringEnumItem<E> : IComparable<E>, IComparable<cStringEnumItem<E>>, IEquatable<E>, IEquatable<cStringEnumItem<E>>
        where E : IComparable
    {
        private E _enum;

        private string _strText;
        
        public cStringEnumItem(E pEnum, string pStrText) 
        {
            _enum = pEnum;
            _strText = pStrText;
        }

        public E Enum { get { return _enum; } }
        
        public string strText { get { return _strText; } }
        

        public int CompareTo(E other)
        {
            // A null argument makes this item sort first.
            if (other == null)
                return -1;
            else
                return _enum.CompareTo(other);
        }

        public int CompareTo(cStringEnumItem<E> other)
        {
            if (other == null)
                return -1;
            else
                return _strText.CompareTo(other._strText);
        }

        public bool Equals(E other)
        {
            return CompareTo(other) == 0;
        }

        public bool Equals(cStringEnumItem<E> other)
        {
            return CompareTo(other) == 0;
        }

        public override string ToString()
        {
            return _strText;
        }
    }
}
