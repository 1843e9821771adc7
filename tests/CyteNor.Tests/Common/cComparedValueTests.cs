/*
 * Tests the static GetModifications overloads of cComparedValue. Each call appends one entry per
 * difference to a list passed by ref and returns whether it found a change. The tests reuse one
 * list across several calls, so the list order is the order of the calls. Describe flattens that
 * list into one string, so a whole sequence of states, labels and values is checked in one
 * assertion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteNor.Common.Compare;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cComparedValueTests
    {
        /// <summary>
        /// Each entry is cast by its runtime type: a modified entry shows old&gt;new and an added
        /// one shows its new value. Anything else is cast as deleted and shows its old value, so
        /// any other kind of entry would throw InvalidCastException here.
        /// </summary>
        private static string Describe(List<cComparedValue> pLst)
        {
            return string.Join("; ", pLst.Select(v => v.state + " " + v.strLabel + " "
                + (v is cModifiedComparedValue ? ((cModifiedComparedValue)v).oldValue + ">" + ((cModifiedComparedValue)v).newValue
                : v is cAddedComparedValue ? ((cAddedComparedValue)v).newValue : ((cDeletedComparedValue)v).oldValue)));
        }

        [Fact]
        public void ValuesAreCompared()
        {
            List<cComparedValue> lst = new List<cComparedValue>();
            Assert.True(cComparedValue.GetModifications("Nom", "Dupont", "Durand", ref lst));
            // null and the empty string count as the same value, so nothing is appended for this
            // label and the call returns false.
            Assert.False(cComparedValue.GetModifications("Prénom", null, "", ref lst));
            // DateTime.MinValue counts as no value, so filling it in is reported as Added rather
            // than Modified.
            Assert.True(cComparedValue.GetModifications("Date", DateTime.MinValue, new DateTime(2008, 5, 7), ref lst));
            // In the same way, 0 counts as no value for int, so going from 5 to 0 is reported as
            // Deleted.
            Assert.True(cComparedValue.GetModifications<int>("Lots", 5, 0, ref lst, "A1"));
            // For a nullable type, null counts as no value, so null to 10 is reported as Added.
            Assert.True(cComparedValue.GetModifications<decimal?>("Prix", null, 10m, ref lst, "A1"));
            Assert.False(cComparedValue.GetModifications<DayOfWeek>("Jour", DayOfWeek.Monday, DayOfWeek.Monday, ref lst, "A1"));
            Assert.Equal("Modified Nom Dupont>Durand; Added Date " + new DateTime(2008, 5, 7) + "; Deleted Lots 5; Added Prix 10", Describe(lst));
            // With object as the type argument, the call throws InvalidCastException instead of
            // returning.
            Assert.Throws<InvalidCastException>(() => cComparedValue.GetModifications<object>("Objet", new object(), new object(), ref lst, "A1"));
        }

        [Fact]
        public void ListsAndDictionariesAreCompared()
        {
            // The label callback receives an index and the item. The expected strings below show
            // that the index starts at 1: the second item is labelled "Ligne 2".
            cComparedValue.GetLabel<string> label = (i, v) => "Ligne " + i;
            List<cComparedValue> lst = new List<cComparedValue>();
            // With true as the last argument, items are matched by position. The unchanged first
            // item gives nothing, position 2 goes from b to x, and position 3 loses c.
            Assert.True(cComparedValue.GetModifications(label, new List<string> { "a", "b", "c" }, new List<string> { "a", "x" }, ref lst, "A1", true));
            Assert.Equal("Modified Ligne 2 b>x; Deleted Ligne 3 c", Describe(lst));

            // When the order does not matter, swapped items cancel out.
            lst.Clear();
            Assert.False(cComparedValue.GetModifications(label, new List<string> { "a", "b" }, new List<string> { "b", "a" }, ref lst, "A1", false));
            // Matched by position, the same swap gives two modifications, one for each position.
            Assert.True(cComparedValue.GetModifications(label, new List<string> { "a", "b" }, new List<string> { "b", "a" }, ref lst, "A1", true));
            Assert.Equal(2, lst.Count);

            lst.Clear();
            Dictionary<string, string> dicOld = new Dictionary<string, string> { { "k1", "v1" }, { "k2", "v2" } };
            Dictionary<string, string> dicNew = new Dictionary<string, string> { { "k1", "v1bis" }, { "k3", "v3" } };
            // Dictionaries are matched by key. A changed value is Modified, a key found only in
            // the new dictionary is Added and a key found only in the old one is Deleted. The
            // expected string places the deletion after the other two.
            Assert.True(cComparedValue.GetModifications<string>((i, k) => k, dicOld, dicNew, ref lst, true));
            Assert.Equal("Modified k1 v1>v1bis; Added k3 v3; Deleted k2 v2", Describe(lst));

            // Each dictionary overload leaves the caller's old dictionary whole.
            Assert.Equal(2, dicOld.Count);
            Dictionary<string, int> dicOldInt = new Dictionary<string, int> { { "k1", 1 } };
            // This overload compares int values under string keys.
            Assert.True(cComparedValue.GetModifications<string, int>((i, k) => k, dicOldInt, new Dictionary<string, int> { { "k1", 2 } }, ref lst, "A1", true));
            Assert.Single(dicOldInt);
            Dictionary<string, List<string>> dicOldLst = new Dictionary<string, List<string>> { { "k1", new List<string> { "a" } } };
            // This overload takes one label callback for the keys and one for the list items, and
            // compares dictionaries whose values are lists.
            Assert.True(cComparedValue.GetModifications<string, string>((i, k) => k, label, dicOldLst, new Dictionary<string, List<string>> { { "k1", new List<string> { "b" } } }, ref lst, "A1", true, true));
            Assert.Single(dicOldLst);
        }
    }
}
