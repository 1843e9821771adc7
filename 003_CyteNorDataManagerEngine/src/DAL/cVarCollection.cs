/*
 * A list of IVar that adds lookups, change tracking and XML mapping for its entries. Single
 * lookups use List.Find and return the first match or null. The GetValues methods return a new
 * collection that holds the same IVar instances. Name, key, value and frame comparisons ignore
 * case. Restoring removes vars whose state is Added, then asks each remaining var to restore its
 * old value.
 */
using System;
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Xml;
using System.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cVarCollection : System.Collections.Generic.List<IVar> ,IVarCollection
    {
        public IVar GetVarByName(string pStrName)
        {
            return Find(v => (0 == string.Compare(v.strName, pStrName, true)));
        }

        public List<IVar> Items
        {
            get { return this; }
        }

        public IVar GetVarByValue(string pStrValue)
        {
            return Find(v => (0 == string.Compare(v.strValue, pStrValue, true)));
        }

        public IVar GetVarByKey(string pStrKey)
        {
            return GetVarByKey(pStrKey, null);
        }

        public IVar GetVarByKey(string pStrKey, string pStrValueOccurence)
        {
            return GetVarByKeyAndFrame(pStrKey, pStrValueOccurence, string.Empty);
        }

        public IVar GetVarByKeyAndFrame(string pStrKey, string pStrValueOccurence, string pStrFrameModel)
        {

            // A null or empty frame argument turns the frame filter off. Occurrence matching is
            // left to each var's bolMatchesOccurence, which receives null from the one-argument
            // key overload.
            return Find(v => (0 == string.Compare(v.strKey, pStrKey, true) 
                && (string.IsNullOrEmpty(pStrFrameModel) || 0 == string.Compare(v.strFrameHandle, pStrFrameModel, true))
                && v.bolMatchesOccurence(pStrValueOccurence)));
        }

        public IVarCollection GetValuesByKey(string pStrKey)
        {
            IVarCollection results = new cVarCollection();

            results.AddRange(FindAll(v => (0 == string.Compare(pStrKey, v.strKey, true))));

            return results;
        }

        public IVarCollection GetValuesByName(string pStrName)
        {
            IVarCollection results = new cVarCollection();

            results.AddRange(FindAll(v => (0 == string.Compare(pStrName, v.strName, true))));

            return results;

        }

        public IVarCollection GetValuesByNameAndSameStartOccurence(string pStrName, string pStrOccurence)
        {
            IVarCollection results = new cVarCollection(),
                valsCurrent;

            valsCurrent = GetValuesByName(pStrName);

            // Vars with no occurrence are excluded. The prefix test ignores case, so an occurrence
            // argument of "1" keeps vars with "1.2" and "10" but not "2.1".
            results.AddRange(valsCurrent.FindAll(
                v => { if(string.IsNullOrEmpty(v.strOccurence)) return false; return v.strOccurence.StartsWith(pStrOccurence, StringComparison.InvariantCultureIgnoreCase); }));

            return results;
        }


        public void ResetOldValues()
        {
            foreach (IVar vCurrent in this)
            { vCurrent.ResetOldValue(); }
        }

        public void RestoreOldValues()
        {
            // Added vars are dropped first, so only the remaining vars revert their values in the
            // loop below.
            RemoveAll(v => (v.DataState == cDataState.Added));

            foreach (IVar vCurrent in this)
            { vCurrent.RestoreOldValue(); }
        }

        public void SerializeIn(XmlNode pSerialisedNode)
        {
            // Each var is cast to ISerializeBase so it can write itself, so every IVar stored here
            // must also implement that interface or the cast throws InvalidCastException.
            foreach (IVar varCurrent in this)
            {
                ((ISerializeBase)varCurrent).Serialize(pSerialisedNode);
            }
        }

        public void DeserializeFrom(XmlNode pDeserialisedNode)
        {

            // Clearing first makes the node the only source of vars. Earlier entries are dropped,
            // and only direct children with cVar's tag are added, in document order.
            Clear();
            cVar varCurrent;
            foreach (XmlNode XmlNodeCurrentChildren in pDeserialisedNode.SelectNodes(cVar.TAGNAME))
            {
                varCurrent = new cVar(); varCurrent.Deserialize(XmlNodeCurrentChildren);
                Add(varCurrent);
            }

        }
    }
}
