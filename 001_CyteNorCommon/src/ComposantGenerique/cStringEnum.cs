namespace CyteNor.Common.ComposantGenerique
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Resources;

    /// <summary>
    /// Binds an particular enumerated type to a list of labels defined in a Resources file.
    /// </summary>
    /// <typeparam name="E">A type defined in an existing Resources file.</typeparam>
    public class cStringEnum<E> : IEnumerable<cStringEnumItem<E>> where E : IComparable
    {
        /// <summary>
        /// Keyed by enum value, so ToString is a lookup while FromString scans every label
        /// linearly.
        /// </summary>
        Dictionary<E, cStringEnumItem<E>> _dicItems;

        /// <summary>
        /// Arguments alternate value, label, e.g. (Etat.A, "Actif", Etat.B, "Bloqué"). Every enum
        /// member must appear once, giving twice the member count.
        /// </summary>
        public cStringEnum(params object[] pArrValues)
        {
            Debug.Assert(typeof(E).IsEnum);
            Debug.Assert(pArrValues != null);
            // The Debug.Assert checks run only in Debug builds; in Release a bad odd-length list
            // throws IndexOutOfRangeException at pArrValues[i + 1], and a duplicate throws from
            // Dictionary.Add.
            Debug.Assert(Enum.GetValues(typeof(E)).Length * 2 == pArrValues.Length);

            this._dicItems = new Dictionary<E, cStringEnumItem<E>>();
            for (int i = 0; i < pArrValues.Length; i += 2)
            {
                Debug.Assert(pArrValues[i] is E);
                Debug.Assert(pArrValues[i + 1] is string);

                E Enum = (E)pArrValues[i];

                Debug.Assert(!this._dicItems.ContainsKey(Enum));
                this._dicItems.Add(Enum, new cStringEnumItem<E>(Enum, (string)pArrValues[i + 1]));
            }
        }

        /// <summary>
        /// Returns the enumerated value corresponding to the provided string value.
        /// </summary>
        /// <param name="pString"></param>
        /// <returns></returns>
        public E FromString(string pString)
        {
            return this.FromString(pString, false);
        }

        /// <summary>
        /// Returns the enumerated value corresponding to the provided string value.
        /// </summary>
        /// <param name="pString"></param>
        /// <param name="pBolIgnoreCase">Set to true for a case insensitive comparison</param>
        /// <returns></returns>
        public E FromString(string pString, bool pBolIgnoreCase)
        {
            foreach (cStringEnumItem<E> item in this._dicItems.Values)
            {
                // Exact, culture-sensitive comparison; if two values share a label, which one is
                // returned is not defined because dictionary order is unspecified.
                if (String.Compare(pString, item.strText, pBolIgnoreCase) == 0)
                {
                    return item.Enum;
                }
            }
            
            // Unlike the overload with a default, an unknown or null label throws a plain
            // Exception.
            throw new Exception(String.Format("«{0}» is not a valid value for {1} !", String.IsNullOrEmpty(pString) ? "" : pString, typeof(E).AssemblyQualifiedName));
        }

        /// <summary>
        /// Returns the enumerated value corresponding to the provided string value.
        /// </summary>
        /// <param name="pString"></param>
        /// <param name="pDefaultValue"></param>
        /// <returns></returns>
        public E FromString(string pString, E pDefaultValue)
        {
            return this.FromString(pString, pDefaultValue, false);
        }

        /// <summary>
        /// Returns the enumerated value corresponding to the provided string value.
        /// </summary>
        /// <param name="pString"></param>
        /// <param name="pDefaultValue">Returned if pString does not match any enum value.</param>
        /// <param name="pBolIgnoreCase">Set to true for a case insensitive comparison</param>
        /// <returns></returns>
        public E FromString(string pString, E pDefaultValue, bool pBolIgnoreCase)
        {
            foreach (cStringEnumItem<E> item in this._dicItems.Values)
            {
                if (String.Compare(pString, item.strText, pBolIgnoreCase) == 0)
                {
                    return item.Enum;
                }
            }

            return pDefaultValue;
        }

        public IEnumerator<cStringEnumItem<E>> GetEnumerator()
        {
            return this._dicItems.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._dicItems.Values.GetEnumerator();
        }

        public string ToString(E pEnum)
        {
            // Throws KeyNotFoundException for a value that was not registered.
            return this._dicItems[pEnum].strText;
        }

        /// <summary>
        /// Linked keys
        /// </summary>
        public ICollection<E> Keys
        {
            get
            {
                return this._dicItems.Keys;
            }
        }

        /// <summary>
        /// Linked labels
        /// </summary>
        public List<string> Labels
        {
            get
            {
                List<string> lstReturn = new List<string>();
                foreach (cStringEnumItem<E> item in this._dicItems.Values)
                {
                    // Uses the item's ToString, which may differ from strText used by FromString.
                    lstReturn.Add(item.ToString());
                }
                return lstReturn;
            }
        }

        public ICollection<cStringEnumItem<E>> Values
        {
            get
            {
                return this._dicItems.Values;
            }
        }
    }
}
