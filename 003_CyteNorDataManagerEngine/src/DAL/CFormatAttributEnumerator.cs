/*
 * Enumerates a cFormatAttributCollection by position. The index starts at -1, before the first
 * item. MoveNext increments it and then compares it with Count, so each call advances one step.
 * Current reads the item at that index, and Reset returns to -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CyteNor.DataManager.Engine.DAL
{
    public class CFormatAttributEnumerator : IEnumerator<cFormatAttribut>, IDisposable, System.Collections.IEnumerator
    {
        /// <summary>
        /// Index de l'item courant
        /// </summary>
        private int _i32Index;
        private cFormatAttributCollection _ColFormat;

        /// <summary>
        /// Only holds a reference to the collection, so changes to the collection show up during
        /// enumeration.
        /// </summary>
        public CFormatAttributEnumerator(cFormatAttributCollection pParentFormat)
        {
            _ColFormat = pParentFormat;
            // -1 équivaut à null
            _i32Index = -1;
        }

        #region IEnumerator<cFormatAttribut> Membres

        public cFormatAttribut Current
        {
            get 
            {
                if (_i32Index == -1)
                {
                    throw new ArgumentException("no items to return, list is empty");
                }

                return _ColFormat[_i32Index]; 
            }
        }

        #endregion

        #region IDisposable Membres

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Membres

        object System.Collections.IEnumerator.Current
        {
            get { return this.Current; }
        }

        public bool MoveNext()
        {
            // With 2 items, calls return true (index 0), true (index 1), then false (index 2).
            return ++_i32Index < _ColFormat.Count;
        }

        public void Reset()
        {
            _i32Index = -1;
        }

        #endregion
    }
}
