using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CyteNor.Common.Compare
{
    /// <summary>Base class for values describing a modification detected between 2 instances</summary>
    public abstract class cComparedValue
    {
        private string _strLabel;
        public string strLabel { get { return _strLabel; } }

        public abstract eValueState state { get; }

        /// <summary>Method that will create a cComparedValue instance</summary>
        /// <param name="pStrLabel">Modification label</param>
        public cComparedValue(string pStrLabel)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            this._strLabel = pStrLabel;
        }

        /// <summary>Method that will convert "added" and "modified" values to either "added" or "modified" value</summary>
        /// <typeparam name="T">Type of values</typeparam>
        /// <param name="pAddedComparedValue">Added value instance</param>
        /// <param name="pModifiedComparedValue">Modified value instance</param>
        /// <param name="piIndex">Index of the first value in <paramref name="pLstModifications"/></param>
        /// <param name="pLstModifications">Changes list</param>
        /// <param name="pAreValuesEqual">Method to compare values between them</param>
        /// <returns>True if the modification order has been altered, false otherwise</returns>
        private static bool _AggregateValue<T>(cAddedComparedValue<T> pAddedComparedValue, cModifiedComparedValue<T> pModifiedComparedValue, int piIndex,
            ref List<cComparedValue> pLstModifications, AreValuesEqual<T> pAreValuesEqual)
        {
            Debug.Assert(pAddedComparedValue != null);
            Debug.Assert(pModifiedComparedValue != null);
            Debug.Assert(0 <= piIndex);
            Debug.Assert(pLstModifications != null);
            Debug.Assert(pAreValuesEqual != null);

            // An "added" entry can absorb a later "modified" one when the added value is what the
            // modification started from. For example, added "A" with modified "A"→"B" becomes a
            // single added "B" that carries the modified entry's label.
            if (pAreValuesEqual(pAddedComparedValue.newValue, pModifiedComparedValue.oldValue))
            {
                // The merged entry is inserted at the caller's index before both sources are
                // removed. The source that sat at that index shifts to the next slot, and after
                // the removals the merged entry stays at the index.
                pLstModifications.Insert(piIndex, new cAddedComparedValue<T>(pModifiedComparedValue.strLabel, pModifiedComparedValue.newValue));

                pLstModifications.Remove(pAddedComparedValue);
                pLstModifications.Remove(pModifiedComparedValue);

                return true;
            }
            return false;
        }

        /// <summary>Method that will convert "deleted" and "modified" values to either "deleted" or "modified" value</summary>
        /// <typeparam name="T">Type of values</typeparam>
        /// <param name="pDeletedComparedValue">Deleted value instance</param>
        /// <param name="pModifiedComparedValue">Modified value instance</param>
        /// <param name="piIndex">Index of the first value in <paramref name="pLstModifications"/></param>
        /// <param name="pLstModifications">Changes list</param>
        /// <param name="pAreValuesEqual">Method to compare values between them</param>
        /// <returns>True if the modification order has been altered, false otherwise</returns>
        private static bool _AggregateValue<T>(cDeletedComparedValue<T> pDeletedComparedValue, cModifiedComparedValue<T> pModifiedComparedValue, int piIndex,
            ref List<cComparedValue> pLstModifications, AreValuesEqual<T> pAreValuesEqual)
        {
            Debug.Assert(pDeletedComparedValue != null);
            Debug.Assert(pModifiedComparedValue != null);
            Debug.Assert(0 <= piIndex);
            Debug.Assert(pLstModifications != null);
            Debug.Assert(pAreValuesEqual != null);

            // A "deleted" entry absorbs a "modified" one whose new value equals the deleted value.
            // For example, modified "A"→"B" with deleted "B" becomes a single deleted "A".
            if (pAreValuesEqual(pDeletedComparedValue.oldValue, pModifiedComparedValue.newValue))
            {
                pLstModifications.Insert(piIndex, new cDeletedComparedValue<T>(pModifiedComparedValue.strLabel, pModifiedComparedValue.oldValue));

                pLstModifications.Remove(pDeletedComparedValue);
                pLstModifications.Remove(pModifiedComparedValue);

                return true;
            }
            return false;
        }

        /// <summary>Method that will convert "modified" and "modified" values to either one "modified" value or two "modified" values</summary>
        /// <typeparam name="T">Type of values</typeparam>
        /// <param name="pModifiedComparedValue1">First modified value instance</param>
        /// <param name="pModifiedComparedValue2">Second modified value instance</param>
        /// <param name="piIndex">Index of the first value in <paramref name="pLstModifications"/></param>
        /// <param name="pLstModifications">Changes list</param>
        /// <param name="pAreValuesEqual">Method to compare values between them</param>
        /// <returns>True if the modification order has been altered, false otherwise</returns>
        private static bool _AggregateValue<T>(cModifiedComparedValue<T> pModifiedComparedValue1, cModifiedComparedValue<T> pModifiedComparedValue2, int piIndex,
            ref List<cComparedValue> pLstModifications, AreValuesEqual<T> pAreValuesEqual)
        {
            Debug.Assert(pModifiedComparedValue1 != null);
            Debug.Assert(pModifiedComparedValue2 != null);
            Debug.Assert(0 <= piIndex);
            Debug.Assert(pLstModifications != null);
            Debug.Assert(pAreValuesEqual != null);

            // Two modifications chain only when the first one's new value is the second one's old
            // value. For example, "A"→"B" followed by "B"→"C" becomes "A"→"C".
            if (pAreValuesEqual(pModifiedComparedValue1.newValue, pModifiedComparedValue2.oldValue))
            {
                // The merged entry keeps the sub-value details of both modifications, first then
                // second, in a new list so neither source list is altered.
                List<cComparedValue> lstModifiedSubValues = new List<cComparedValue>(pModifiedComparedValue1.lstModifiedSubValues);
                lstModifiedSubValues.AddRange(pModifiedComparedValue2.lstModifiedSubValues);

                // When the chain returns to its start, such as "A"→"B" and "B"→"A", nothing is
                // inserted. Both entries are still removed and true is returned, so the pair
                // cancels out completely.
                if (!pAreValuesEqual(pModifiedComparedValue1.oldValue, pModifiedComparedValue2.newValue))
                {
                    pLstModifications.Insert(piIndex, new cModifiedComparedValue<T>(pModifiedComparedValue1.strLabel,
                        pModifiedComparedValue1.oldValue, pModifiedComparedValue2.newValue, lstModifiedSubValues));
                }

                pLstModifications.Remove(pModifiedComparedValue1);
                pLstModifications.Remove(pModifiedComparedValue2);

                return true;
            }
            return false;
        }

        /// <summary>Method that will group "added" and "deleted" modifications to "modified" ones when values have been replaced</summary>
        /// <typeparam name="T">Type of values</typeparam>
        /// <param name="pLstModifications">Changes list</param>
        /// <param name="pAreValuesEqual">Method to compare values between them</param>
        private static void _AggregateValues<T>(ref List<cComparedValue> pLstModifications, AreValuesEqual<T> pAreValuesEqual)
        {
            // Entries are paired greedily. Each entry is matched with the first later entry that
            // merges, and the scan never looks backwards.
            int i = 0;
            while (i < pLstModifications.Count)
            {
                // After a merge the index is not advanced, so the entry now at the same position
                // is examined again and can merge further. The loop still ends because every merge
                // leaves the list at least one entry shorter.
                bool bolNext = true;
                cComparedValue valueInstance = pLstModifications[i];

                if (valueInstance is cAddedComparedValue<T>)
                {
                    for (int j = i + 1; j < pLstModifications.Count; j++)
                    {
                        if ((pLstModifications[j] is cModifiedComparedValue<T>) &&
                            _AggregateValue((valueInstance as cAddedComparedValue<T>), (pLstModifications[j] as cModifiedComparedValue<T>), i, ref pLstModifications, pAreValuesEqual))
                        {
                            bolNext = false;
                            break;
                        }
                    }
                }
                else if (valueInstance is cDeletedComparedValue<T>)
                {
                    for (int j = i + 1; j < pLstModifications.Count; j++)
                    {
                        if ((pLstModifications[j] is cModifiedComparedValue<T>) &&
                            _AggregateValue((valueInstance as cDeletedComparedValue<T>), (pLstModifications[j] as cModifiedComparedValue<T>), i, ref pLstModifications, pAreValuesEqual))
                        {
                            bolNext = false;
                            break;
                        }
                    }
                }
                else if (valueInstance is cModifiedComparedValue<T>)
                {
                    // A "modified" entry can pair with a later added, deleted or modified entry.
                    // The result is placed at the modified entry's position.
                    for (int j = i + 1; j < pLstModifications.Count; j++)
                    {
                        // The later "added" entry is passed as the first argument so that the
                        // added-plus-modified rule applies with the roles unchanged.
                        if ((pLstModifications[j] is cAddedComparedValue<T>) && _AggregateValue((pLstModifications[j] as cAddedComparedValue<T>), (valueInstance as cModifiedComparedValue<T>), i, ref pLstModifications, pAreValuesEqual))
                        {
                            bolNext = false;
                            break;
                        }
                        else if ((pLstModifications[j] is cDeletedComparedValue<T>) && _AggregateValue((pLstModifications[j] as cDeletedComparedValue<T>), (valueInstance as cModifiedComparedValue<T>), i, ref pLstModifications, pAreValuesEqual))
                        {
                            bolNext = false;
                            break;
                        }
                        else if (pLstModifications[j] is cModifiedComparedValue<T>)
                        {
                            // Both chaining directions are tried. The current entry may end where
                            // the later one starts, or the later one may end where the current one
                            // starts.
                            if (_AggregateValue((valueInstance as cModifiedComparedValue<T>), (pLstModifications[j] as cModifiedComparedValue<T>), i, ref pLstModifications, pAreValuesEqual))
                            {
                                bolNext = false;
                                break;
                            }
                            else if (_AggregateValue((pLstModifications[j] as cModifiedComparedValue<T>), (valueInstance as cModifiedComparedValue<T>), i, ref pLstModifications, pAreValuesEqual))
                            {
                                bolNext = false;
                                break;
                            }
                        }

                    }
                }

                if (bolNext)
                {
                    i++;
                }
            }
        }

        /// <summary>Method that will tell if two instances of the same type are the same</summary>
        /// <typeparam name="T">Values' type</typeparam>
        /// <param name="pValueA">First value</param>
        /// <param name="pValueB">Second value</param>
        /// <returns>True if values are equal, false otherwise</returns>
        private static bool _AreNullableValuesEqual<T>(T pValueA, T pValueB)
        {
            // Two nulls count as equal. One null and one value are never equal, and Equals is only
            // called on a non-null value.
            return (
                (pValueA == null && pValueB == null) ||
                (pValueA != null && pValueB != null && pValueA.Equals(pValueB))
            );
        }

        /// <summary>Method that will tell if two instances of the same type are the same</summary>
        /// <param name="pStrOldValue">First value</param>
        /// <param name="pStrNewValue">Second value</param>
        /// <returns>True if values are equal, false otherwise</returns>
        private static bool _AreStringsEqual(string pStrOldValue, string pStrNewValue)
        {
            // A null string and an empty string are treated as the same absent value.
            if (String.IsNullOrEmpty(pStrOldValue))
            {
                return String.IsNullOrEmpty(pStrNewValue);
            }
            else if (String.IsNullOrEmpty(pStrNewValue))
            {
                return false;
            }
            // String.Compare uses the current culture and is case-sensitive.
            return (String.Compare(pStrOldValue, pStrNewValue) == 0);
        }

        /// <summary>Method that will tell if two instances of the same type are the same</summary>
        /// <typeparam name="T">Values' type</typeparam>
        /// <param name="pValueA">First value</param>
        /// <param name="pValueB">Second value</param>
        /// <returns>True if values are equal, false otherwise</returns>
        private static bool _AreValuesEqual<T>(T pValueA, T pValueB)
        {
            // Equals is called on the first value directly, so the first value must not be null.
            return pValueA.Equals(pValueB);
        }

        /// <summary>Method that will tell if a type is implementing an interface</summary>
        /// <param name="pClass">Type to study</param>
        /// <param name="pInterface">Interface type to search for</param>
        /// <returns>True if the interface is implemented, false otherwise</returns>
        private static bool _IsImplementingInterface(Type pClass, Type pInterface)
        {
            // Only an exact match with the given closed generic interface counts. For example, a
            // type implementing IModificationsLister<Other> does not match
            // IModificationsLister<T>.
            foreach (Type tyInterface in pClass.GetInterfaces())
            {
                if (tyInterface == pInterface)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Method that will get the boolean modifications between 2 values</summary>
        /// <param name="pStrLabel">Value's label</param>
        /// <param name="pBolOldValue">First value</param>
        /// <param name="pBolNewValue">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications(string pStrLabel, bool pBolOldValue, bool pBolNewValue,
            ref List<cComparedValue> pLstModifications)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            Debug.Assert(pLstModifications != null);

            if (pBolOldValue == pBolNewValue)
            {
                return false;
            }
            pLstModifications.Add(new cModifiedComparedValue<bool>(pStrLabel, pBolOldValue, pBolNewValue));
            return true;
        }

        /// <summary>Method that will get the boolean modifications between 2 values</summary>
        /// <param name="pStrLabel">Value's label</param>
        /// <param name="pNBolOldValue">First value</param>
        /// <param name="pNBolNewValue">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications(string pStrLabel, bool? pNBolOldValue, bool? pNBolNewValue,
            ref List<cComparedValue> pLstModifications)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            Debug.Assert(pLstModifications != null);

            // For nullable booleans a change between null and a value is reported as "modified",
            // never as "added" or "deleted".
            if (pNBolOldValue == pNBolNewValue)
            {
                return false;
            }
            pLstModifications.Add(new cModifiedComparedValue<bool?>(pStrLabel, pNBolOldValue, pNBolNewValue));
            return true;
        }

        /// <summary>Method that will get the date and time modifications between 2 values</summary>
        /// <param name="pStrLabel">Value's label</param>
        /// <param name="pDtOldValue">First value</param>
        /// <param name="pDtNewValue">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications(string pStrLabel, DateTime pDtOldValue, DateTime pDtNewValue,
            ref List<cComparedValue> pLstModifications)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            Debug.Assert(pLstModifications != null);

            // DateTime.MinValue stands for "no date". A change from it is reported as added, and a
            // change to it is reported as deleted.
            if (pDtOldValue == DateTime.MinValue && pDtNewValue == DateTime.MinValue)
            {
                return false;
            }
            else if (pDtOldValue == DateTime.MinValue)
            {
                pLstModifications.Add(new cAddedComparedValue<DateTime>(pStrLabel, pDtNewValue));
                return true;
            }
            else if (pDtNewValue == DateTime.MinValue)
            {
                pLstModifications.Add(new cDeletedComparedValue<DateTime>(pStrLabel, pDtOldValue));
                return true;
            }
            else if (pDtOldValue == pDtNewValue)
            {
                return false;
            }

            pLstModifications.Add(new cModifiedComparedValue<DateTime>(pStrLabel, pDtOldValue, pDtNewValue));
            return true;
        }

        /// <summary>Method that will get the decimal modifications between 2 values</summary>
        /// <param name="pStrLabel">Value's label</param>
        /// <param name="pNDecOldValue">First value</param>
        /// <param name="pNDecNewValue">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications(string pStrLabel, decimal? pNDecOldValue, decimal? pNDecNewValue,
            ref List<cComparedValue> pLstModifications)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            Debug.Assert(pLstModifications != null);

            // A change from null to a number, or back to null, is reported as "modified", not as
            // "added" or "deleted".
            if (pNDecOldValue == pNDecNewValue)
            {
                return false;
            }
            pLstModifications.Add(new cModifiedComparedValue<decimal?>(pStrLabel, pNDecOldValue, pNDecNewValue));
            return true;
        }

        /// <summary>Method that will get the string modifications between 2 values</summary>
        /// <param name="pStrLabel">Value's label</param>
        /// <param name="pStrOldValue">First value</param>
        /// <param name="pStrNewValue">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications(string pStrLabel, string pStrOldValue, string pStrNewValue,
            ref List<cComparedValue> pLstModifications)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            Debug.Assert(pLstModifications != null);

            // Null and empty strings both mean "no value", so changing one into the other is not a
            // modification.
            if (String.IsNullOrEmpty(pStrOldValue) && String.IsNullOrEmpty(pStrNewValue))
            {
                return false;
            }
            else if (String.IsNullOrEmpty(pStrOldValue))
            {
                pLstModifications.Add(new cAddedComparedValue<string>(pStrLabel, pStrNewValue));
                return true;
            }
            else if (String.IsNullOrEmpty(pStrNewValue))
            {
                pLstModifications.Add(new cDeletedComparedValue<string>(pStrLabel, pStrOldValue));
                return true;
            }
            else if (String.Compare(pStrOldValue, pStrNewValue) == 0)
            {
                return false;
            }

            pLstModifications.Add(new cModifiedComparedValue<string>(pStrLabel, pStrOldValue, pStrNewValue));
            return true;
        }

        /// <summary>Method that will get the modifications between 2 values by specifying a modification interface type to use if values' type is implementing it</summary>
        /// <typeparam name="T">Values' type</typeparam>
        /// <param name="pStrLabel">Value's label</param>
        /// <param name="pOldValue">First value</param>
        /// <param name="pNewValue">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications<T>(string pStrLabel, T pOldValue, T pNewValue,
            ref List<cComparedValue> pLstModifications, string pStrNumActe)
        {
            Debug.Assert(!String.IsNullOrEmpty(pStrLabel));
            Debug.Assert(pLstModifications != null);

            // The branches are tested in order. Nullable types are checked first, then enums, then
            // other value types, so bool and DateTime are handled by the value-type branch.
            Type tyType = typeof(T);

            // T is nullable
            if (tyType.IsGenericType && (tyType.GetGenericTypeDefinition() == typeof(Nullable<>)))
            {
                // For nullable types, null means absent. A change from null is added, a change to
                // null is deleted, and other changes are modified.
                if (pOldValue == null && pNewValue == null)
                {
                    return false;
                }
                else if (pOldValue == null)
                {
                    pLstModifications.Add(new cAddedComparedValue<T>(pStrLabel, pNewValue));
                    return true;
                }
                else if (pNewValue == null)
                {
                    pLstModifications.Add(new cDeletedComparedValue<T>(pStrLabel, pOldValue));
                    return true;
                }
                else if (pOldValue.Equals(pNewValue))
                {
                    return false;
                }

                pLstModifications.Add(new cModifiedComparedValue<T>(pStrLabel, pOldValue, pNewValue));
                return true;
            }
            // T is enumeration
            else if (tyType.IsEnum)
            {
                // Enums are compared with Equals only, so every change between members is a
                // "modified" entry.
                if (pOldValue.Equals(pNewValue))
                {
                    return false;
                }

                pLstModifications.Add(new cModifiedComparedValue<T>(pStrLabel, pOldValue, pNewValue));
                return true;
            }
            // T is structure
            else if (tyType.IsValueType)
            {
                // The values are compared with a boxed int zero, which stands for "no value" when
                // T is int. For example, 0→5 is added, 5→0 is deleted and 5→7 is modified.
                if (pOldValue.Equals(0) && pNewValue.Equals(0))
                {
                    return false;
                }
                else if (pOldValue.Equals(0))
                {
                    pLstModifications.Add(new cAddedComparedValue<T>(pStrLabel, pNewValue));
                    return true;
                }
                else if (pNewValue.Equals(0))
                {
                    pLstModifications.Add(new cDeletedComparedValue<T>(pStrLabel, pOldValue));
                    return true;
                }
                else if (pOldValue.Equals(pNewValue))
                {
                    return false;
                }

                pLstModifications.Add(new cModifiedComparedValue<T>(pStrLabel, pOldValue, pNewValue));
                return true;
            }
            // T is a classe implementing interface IModificationsLister<T>
            else if (_IsImplementingInterface(tyType, typeof(IModificationsLister<T>)))
            {
                if (pOldValue == null && pNewValue == null)
                {
                    return false;
                }
                else if (pOldValue == null)
                {
                    pLstModifications.Add(new cAddedComparedValue<T>(pStrLabel, pNewValue));
                    return true;
                }
                else if (pNewValue == null)
                {
                    pLstModifications.Add(new cDeletedComparedValue<T>(pStrLabel, pOldValue));
                    return true;
                }

                // The new value lists its own differences against the old value. The nested
                // entries become the sub-values of a single "modified" entry, and an empty result
                // means the values are unchanged.
                List<cComparedValue> lstModifications = (pNewValue as IModificationsLister<T>).GetModifications(pOldValue, pStrNumActe);
                if (lstModifications.Count == 0)
                {
                    return false;
                }
                pLstModifications.Add(new cModifiedComparedValue<T>(pStrLabel, pOldValue, pNewValue, lstModifications));
                return true;
            }
            // T is bool
            else if (tyType == typeof(bool))
            {
                return GetModifications<bool>(pStrLabel, (bool)(object)pOldValue, (bool)(object)pNewValue, ref pLstModifications, pStrNumActe);
            }
            // T is DateTime
            else if (tyType == typeof(DateTime))
            {
                return GetModifications<DateTime>(pStrLabel,
                    (DateTime)(object)pOldValue, (DateTime)(object)pNewValue, ref pLstModifications, pStrNumActe);
            }
            // T is string
            else if (tyType == typeof(string))
            {
                // Here T is string and the call goes to the string overload, where null and empty
                // both mean absent.
                return GetModifications(pStrLabel, (pOldValue as string), (pNewValue as string), ref pLstModifications);
            }

            // Any type that no branch handles throws, so callers must pass only nullable, enum,
            // value, IModificationsLister<T> or string types.
            throw new InvalidCastException(string.Format("Type {0} is unhandled !", tyType.FullName));
        }

        /// <summary>
        /// Label provider for list or dictionary entries. The index is 1-based and counts the
        /// positions walked so far.
        /// </summary>
        public delegate string GetLabel<T>(uint puiIndex, T pValue);
        private delegate bool AreValuesEqual<T>(T pOldValue, T pNewValue);
        
        /// <summary>Method that will get the list modifications between 2 values</summary>
        /// <typeparam name="T">Values' type</typeparam>
        /// <param name="pGetLabel">Method that will provide a label</param>
        /// <param name="pLstOldValues">First value</param>
        /// <param name="pLstNewValues">Second value</param>
        /// <param name="pLstModifications">Modification list to append modifications to</param>
        /// <param name="pBolListOrderIsImportant">True if modification aggregation is not possible and should not be done</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications<T>(GetLabel<T> pGetLabel, List<T> pLstOldValues, List<T> pLstNewValues,
            ref List<cComparedValue> pLstModifications, string pStrNumActe, bool pBolListOrderIsImportant)
        {
            Debug.Assert(pGetLabel != null);
            Debug.Assert(pLstModifications != null);

            // A null list and an empty list are handled the same way. If one side has no items,
            // every item on the other side is reported with indexes starting at 1.
            if ((pLstOldValues == null || pLstOldValues.Count == 0) &&
                (pLstNewValues == null || pLstNewValues.Count == 0))
            {
                return false;
            }
            else if (pLstOldValues == null || pLstOldValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (T value in pLstNewValues)
                {
                    pLstModifications.Add(new cAddedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }
                return true;
            }
            else if (pLstNewValues == null || pLstNewValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (T value in pLstOldValues)
                {
                    pLstModifications.Add(new cDeletedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }
                return true;
            }

            // Changes are collected in a local list so that aggregation only rearranges this
            // call's entries. Entries already in the caller's list are left untouched.
            List<cComparedValue> _lstModifications = new List<cComparedValue>();

            Type _type = typeof(T);
            // The input lists are copied because the pairing loop consumes items from the front.
            // The caller's lists are not modified.
            List<T> _lstOldValues = new List<T>(pLstOldValues);
            List<T> _lstNewValues = new List<T>(pLstNewValues);

            // T is a string
            if (_type == typeof(string))
            {
                uint uiIndex = 1;
                GetLabel<string> _GetLabel = pGetLabel as GetLabel<string>;

                // Items are paired by position. Once the shorter side runs out, the remaining old
                // items are reported as deleted and the remaining new items as added. For example,
                // old [a, b, c] and new [a, x] give modified b→x at index 2 and deleted c at index
                // 3.
                while (_lstOldValues.Count > 0 && _lstNewValues.Count > 0)
                {
                    string strOldValue = (_lstOldValues[0] as string);
                    string strNewValue = (_lstNewValues[0] as string);

                    if (_AreStringsEqual(strOldValue, strNewValue))
                    {
                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        // Equal pairs still advance the index, so every label reflects the item's
                        // position in the list.
                        uiIndex++;
                        continue;
                    }

                    // Modified entries take their label from the new value.
                    _lstModifications.Add(new cModifiedComparedValue<string>(_GetLabel(uiIndex, strNewValue), strOldValue, strNewValue));

                    _lstOldValues.RemoveAt(0);
                    _lstNewValues.RemoveAt(0);
                    uiIndex++;
                }
                foreach (T value in _lstOldValues)
                {
                    _lstModifications.Add(new cDeletedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }
                foreach (T value in _lstNewValues)
                {
                    _lstModifications.Add(new cAddedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }

                // When order does not matter, the position-based entries are merged. For example,
                // a moved item shows up as a deleted and an added entry of equal value, which
                // aggregation can combine.
                if (!pBolListOrderIsImportant)
                {
                    _AggregateValues<string>(ref _lstModifications, _AreStringsEqual);
                }
            }
            // T is a nullable element
            else if (_type.IsGenericType && (_type.GetGenericTypeDefinition() == typeof(Nullable<>)))
            {
                uint uiIndex = 1;

                while (_lstOldValues.Count > 0 && _lstNewValues.Count > 0)
                {
                    T oldValue = _lstOldValues[0];
                    T newValue = _lstNewValues[0];

                    // Nullable items may be null on either side, so the null-aware comparison is
                    // used.
                    if (_AreNullableValuesEqual(oldValue, newValue))
                    {
                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        uiIndex++;
                        continue;
                    }

                    _lstModifications.Add(new cModifiedComparedValue<T>(pGetLabel(uiIndex, newValue), oldValue, newValue));

                    _lstOldValues.RemoveAt(0);
                    _lstNewValues.RemoveAt(0);
                    uiIndex++;
                }
                foreach (T value in _lstOldValues)
                {
                    _lstModifications.Add(new cDeletedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }
                foreach (T value in _lstNewValues)
                {
                    _lstModifications.Add(new cAddedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }

                if (!pBolListOrderIsImportant)
                {
                    _AggregateValues<T>(ref _lstModifications, _AreNullableValuesEqual);
                }
            }
            // T is a structure
            else if (_type.IsValueType)
            {
                uint uiIndex = 1;

                while (_lstOldValues.Count > 0 && _lstNewValues.Count > 0)
                {
                    T oldValue = _lstOldValues[0];
                    T newValue = _lstNewValues[0];

                    // Value-type items cannot be null, so Equals can be called directly.
                    if (oldValue.Equals(newValue))
                    {
                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        uiIndex++;
                        continue;
                    }

                    _lstModifications.Add(new cModifiedComparedValue<T>(pGetLabel(uiIndex, newValue), oldValue, newValue));

                    _lstOldValues.RemoveAt(0);
                    _lstNewValues.RemoveAt(0);
                    uiIndex++;
                }
                foreach (T value in _lstOldValues)
                {
                    _lstModifications.Add(new cDeletedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }
                foreach (T value in _lstNewValues)
                {
                    _lstModifications.Add(new cAddedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }

                if (!pBolListOrderIsImportant)
                {
                    _AggregateValues<T>(ref _lstModifications, _AreValuesEqual);
                }
            }
            // T is a class implementing interface IModificationsLister<T>
            else if (_IsImplementingInterface(_type, typeof(IModificationsLister<T>)))
            {
                uint uiIndex = 1;

                while (_lstOldValues.Count > 0 && _lstNewValues.Count > 0)
                {
                    T oldValue = _lstOldValues[0];
                    T newValue = _lstNewValues[0];

                    // For classes, a null item in one list is reported as added or deleted at that
                    // position instead of being compared.
                    if (oldValue == null && newValue == null)
                    {
                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        uiIndex++;
                        continue;
                    }
                    else if (oldValue == null)
                    {
                        _lstModifications.Add(new cAddedComparedValue<T>(pGetLabel(uiIndex, newValue), newValue));

                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        uiIndex++;
                        continue;
                    }
                    else if (newValue == null)
                    {
                        _lstModifications.Add(new cDeletedComparedValue<T>(pGetLabel(uiIndex, oldValue), oldValue));

                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        uiIndex++;
                        continue;
                    }

                    // A non-null pair is compared through the new item's own lister. When it
                    // returns no nested differences, the pair is treated as equal.
                    List<cComparedValue> lstModifications = (newValue as IModificationsLister<T>).GetModifications(oldValue, pStrNumActe);
                    if (lstModifications.Count == 0)
                    {
                        _lstOldValues.RemoveAt(0);
                        _lstNewValues.RemoveAt(0);
                        uiIndex++;
                        continue;
                    }

                    _lstModifications.Add(new cModifiedComparedValue<T>(pGetLabel(uiIndex, newValue), oldValue, newValue, lstModifications));

                    _lstOldValues.RemoveAt(0);
                    _lstNewValues.RemoveAt(0);
                    uiIndex++;
                }
                foreach (T value in _lstOldValues)
                {
                    _lstModifications.Add(new cDeletedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }
                foreach (T value in _lstNewValues)
                {
                    _lstModifications.Add(new cAddedComparedValue<T>(pGetLabel(uiIndex, value), value));
                    uiIndex++;
                }

                if (!pBolListOrderIsImportant)
                {
                    _AggregateValues<T>(ref _lstModifications, _AreNullableValuesEqual);
                }
            }
            else
            {
                throw new InvalidCastException(string.Format("Type {0} is unhandled !", _type.FullName));
            }

            // Entries are appended only after aggregation, so the caller's list receives the final
            // merged result.
            pLstModifications.AddRange(_lstModifications);

            return (_lstModifications.Count > 0);
        }

        /// <summary>Method that will pre-process the compared data of a side to remove identical values between the two sides</summary>
        /// <typeparam name="K">Dictionary keys' type</typeparam>
        /// <param name="pGetKeyLabel">Method that will provide a label</param>
        /// <param name="pDicOldValues">First dictionary to compare</param>
        /// <param name="pDicNewValues">Second dictionary to compare</param>
        /// <param name="pLstModifications">Modifications list</param>
        /// <param name="pBolDictionaryOrderIsImportant">True if order is important when comparing dictionaries, false otherwise</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications<K>(GetLabel<K> pGetKeyLabel, Dictionary<K, string> pDicOldValues, Dictionary<K, string> pDicNewValues,
            ref List<cComparedValue> pLstModifications, bool pBolDictionaryOrderIsImportant)
        {
            Debug.Assert(pGetKeyLabel != null);
            Debug.Assert(pLstModifications != null);

            if ((pDicOldValues == null || pDicOldValues.Count == 0) &&
                (pDicNewValues == null || pDicNewValues.Count == 0))
            {
                return false;
            }
            else if (pDicOldValues == null || pDicOldValues.Count == 0)
            {
                // If one dictionary is missing or empty, every key on the other side is reported.
                // Labels are numbered in the dictionary's enumeration order, starting at 1.
                uint uiIndex = 1;
                foreach (K key in pDicNewValues.Keys)
                {
                    pLstModifications.Add(new cAddedComparedValue<string>(pGetKeyLabel(uiIndex, key), pDicNewValues[key]));
                    uiIndex++;
                }
                return true;
            }
            else if (pDicNewValues == null || pDicNewValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (K key in pDicOldValues.Keys)
                {
                    pLstModifications.Add(new cDeletedComparedValue<string>(pGetKeyLabel(uiIndex, key), pDicOldValues[key]));
                    uiIndex++;
                }
                return true;
            }

            List<cComparedValue> _lstModifications = new List<cComparedValue>();
            uint _uiIndex = 1;
            pDicOldValues = new Dictionary<K, string>(pDicOldValues, pDicOldValues.Comparer);

            // Keys are walked in the new dictionary's order. One index counts both shared keys and
            // new-only keys, so old-only keys are numbered after all of them.
            foreach (K key in pDicNewValues.Keys)
            {
                if (pDicOldValues.ContainsKey(key))
                {
                    // A shared key is compared as a string through the string overload. That
                    // overload appends to the local list and may add nothing when the two values
                    // match.
                    GetModifications(pGetKeyLabel(_uiIndex, key),
                        pDicOldValues[key], pDicNewValues[key], ref _lstModifications);
                    // The key is removed from the copy of the old dictionary, which is how the
                    // later loop sees only keys that were deleted. The caller's dictionary is left
                    // as it was.
                    pDicOldValues.Remove(key);
                }
                else
                {
                    _lstModifications.Add(new cAddedComparedValue<string>(pGetKeyLabel(_uiIndex, key), pDicNewValues[key]));
                }

                _uiIndex++;
            }
            // After the loop above, only keys absent from the new dictionary remain, so each one
            // is a deletion.
            foreach (K key in pDicOldValues.Keys)
            {
                _lstModifications.Add(new cDeletedComparedValue<string>(pGetKeyLabel(_uiIndex, key), pDicOldValues[key]));
                _uiIndex++;
            }

            if (!pBolDictionaryOrderIsImportant)
            {
                // Equal string values under different keys can merge here. For example, a value
                // that moved from one key to another becomes a single entry.
                _AggregateValues<string>(ref _lstModifications, _AreNullableValuesEqual);
            }

            pLstModifications.AddRange(_lstModifications);

            return (_lstModifications.Count > 0);
        }

        /// <summary>Method that will pre-process the compared data of a side to remove identical values between the two sides</summary>
        /// <typeparam name="K">Dictionary keys' type</typeparam>
        /// <typeparam name="V">Values' type</typeparam>
        /// <param name="pGetKeyLabel">Method that will provide a label</param>
        /// <param name="pDicOldValues">First dictionary to compare</param>
        /// <param name="pDicNewValues">Second dictionary to compare</param>
        /// <param name="pLstModifications">Modifications list</param>
        /// <param name="pBolDictionaryOrderIsImportant">True if order is important when comparing dictionaries, false otherwise</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications<K, V>(GetLabel<K> pGetKeyLabel, Dictionary<K, V> pDicOldValues, Dictionary<K, V> pDicNewValues,
            ref List<cComparedValue> pLstModifications, string pStrNumActe, bool pBolDictionaryOrderIsImportant)
        {
            Debug.Assert(pGetKeyLabel != null);
            Debug.Assert(pLstModifications != null);

            if ((pDicOldValues == null || pDicOldValues.Count == 0) &&
                (pDicNewValues == null || pDicNewValues.Count == 0))
            {
                return false;
            }
            else if (pDicOldValues == null || pDicOldValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (K key in pDicNewValues.Keys)
                {
                    pLstModifications.Add(new cAddedComparedValue<V>(pGetKeyLabel(uiIndex, key), pDicNewValues[key]));
                    uiIndex++;
                }
                return true;
            }
            else if (pDicNewValues == null || pDicNewValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (K key in pDicOldValues.Keys)
                {
                    pLstModifications.Add(new cDeletedComparedValue<V>(pGetKeyLabel(uiIndex, key), pDicOldValues[key]));
                    uiIndex++;
                }
                return true;
            }

            List<cComparedValue> _lstModifications = new List<cComparedValue>();
            uint _uiIndex = 1;
            pDicOldValues = new Dictionary<K, V>(pDicOldValues, pDicOldValues.Comparer);

            foreach (K key in pDicNewValues.Keys)
            {
                if (pDicOldValues.ContainsKey(key))
                {
                    // A shared key's values go through the single-value comparison, which depends
                    // on the type of V and throws for unhandled types.
                    GetModifications(pGetKeyLabel(_uiIndex, key), pDicOldValues[key], pDicNewValues[key], ref _lstModifications, pStrNumActe);
                    // The key is removed from the copy here as well, so the caller's dictionary
                    // is not altered by this call.
                    pDicOldValues.Remove(key);
                }
                else
                {
                    _lstModifications.Add(new cAddedComparedValue<V>(pGetKeyLabel(_uiIndex, key), pDicNewValues[key]));
                }

                _uiIndex++;
            }
            foreach (K key in pDicOldValues.Keys)
            {
                _lstModifications.Add(new cDeletedComparedValue<V>(pGetKeyLabel(_uiIndex, key), pDicOldValues[key]));
                _uiIndex++;
            }

            if (!pBolDictionaryOrderIsImportant)
            {
                // Merging uses Equals. For reference types without their own equality, only
                // identical instances combine.
                _AggregateValues<V>(ref _lstModifications, _AreNullableValuesEqual);
            }

            pLstModifications.AddRange(_lstModifications);

            return (_lstModifications.Count > 0);
        }

        /// <summary>Method that will pre-process the compared data of a side to remove identical values between the two sides</summary>
        /// <typeparam name="K">Dictionary keys' type</typeparam>
        /// <typeparam name="V">Values' type</typeparam>
        /// <param name="pGetKeyLabel">Method that will provide a label</param>
        /// <param name="pGetListItemLabel">Method that will provide a label for list items in dictionary values</param>
        /// <param name="pDicOldValues">First dictionary to compare</param>
        /// <param name="pDicNewValues">Second dictionary to compare</param>
        /// <param name="pLstModifications">Modifications list</param>
        /// <param name="pBolDictionaryOrderIsImportant">True if order is important when comparing dictionaries, false otherwise</param>
        /// <param name="pBolListOrderIsImportant">True if modification aggregation is not possible and should not be done</param>
        /// <returns>True if modfications have been detected, false otherwise</returns>
        public static bool GetModifications<K, V>(GetLabel<K> pGetKeyLabel, GetLabel<V> pGetListItemLabel,
            Dictionary<K, List<V>> pDicOldValues, Dictionary<K, List<V>> pDicNewValues,
            ref List<cComparedValue> pLstModifications, string pStrNumActe, bool pBolDictionaryOrderIsImportant, bool pBolListOrderIsImportant)
        {
            Debug.Assert(pGetKeyLabel != null);
            Debug.Assert(pGetListItemLabel != null);
            Debug.Assert(pLstModifications != null);

            if ((pDicOldValues == null || pDicOldValues.Count == 0) &&
                (pDicNewValues == null || pDicNewValues.Count == 0))
            {
                return false;
            }
            else if (pDicOldValues == null || pDicOldValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (K key in pDicNewValues.Keys)
                {
                    pLstModifications.Add(new cAddedComparedValue<List<V>>(pGetKeyLabel(uiIndex, key), pDicNewValues[key]));
                    uiIndex++;
                }
                return true;
            }
            else if (pDicNewValues == null || pDicNewValues.Count == 0)
            {
                uint uiIndex = 1;
                foreach (K key in pDicOldValues.Keys)
                {
                    pLstModifications.Add(new cDeletedComparedValue<List<V>>(pGetKeyLabel(uiIndex, key), pDicOldValues[key]));
                    uiIndex++;
                }
                return true;
            }

            List<cComparedValue> _lstModifications = new List<cComparedValue>();
            uint _uiIndex = 1;
            pDicOldValues = new Dictionary<K, List<V>>(pDicOldValues, pDicOldValues.Comparer);

            foreach (K key in pDicNewValues.Keys)
            {
                if (pDicOldValues.ContainsKey(key))
                {
                    // A list under a shared key is compared item by item. The entries are labelled
                    // by the list-item labeller, not by the key label, and the key index still
                    // advances.
                    GetModifications(pGetListItemLabel, pDicOldValues[key], pDicNewValues[key], ref _lstModifications, pStrNumActe, pBolListOrderIsImportant);
                    // Removing shared keys leaves only deleted keys in the copy for the loop
                    // below.
                    pDicOldValues.Remove(key);
                }
                else
                {
                    // A key that is new or deleted is reported once with its whole list as the
                    // value.
                    _lstModifications.Add(new cAddedComparedValue<List<V>>(pGetKeyLabel(_uiIndex, key), pDicNewValues[key]));
                }

                _uiIndex++;
            }
            foreach (K key in pDicOldValues.Keys)
            {
                _lstModifications.Add(new cDeletedComparedValue<List<V>>(pGetKeyLabel(_uiIndex, key), pDicOldValues[key]));
                _uiIndex++;
            }

            if (!pBolDictionaryOrderIsImportant)
            {
                // Whole-list entries can only merge when they refer to the same list instance,
                // unless List<V> equality is defined otherwise.
                _AggregateValues<List<V>>(ref _lstModifications, _AreNullableValuesEqual);
            }

            pLstModifications.AddRange(_lstModifications);

            return (_lstModifications.Count > 0);
        }
    }
}
