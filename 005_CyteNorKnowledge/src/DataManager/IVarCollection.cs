/*
 * Declares a list of IVar that adds lookups, XML serialisation in both directions, and bulk reset
 * and restore of old values.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CyteNor.Knowledge.DataManager
{
   public interface IVarCollection : IList<IVar>
    {
        void DeserializeFrom(XmlNode pDeserialisedNode);
        /// <summary>
        /// These three lookups return an IVarCollection, while the GetVarBy methods below return a
        /// single IVar.
        /// </summary>
        IVarCollection GetValuesByKey(String pStrKey);
        IVarCollection GetValuesByName(String pStrName);
        IVarCollection GetValuesByNameAndSameStartOccurence(String pStrName, String pStrOccurence);
        IVar GetVarByKey(String pStrKey, String pStrValueOccurence);
        IVar GetVarByKey(String pStrKey);
        IVar GetVarByKeyAndFrame(String pStrKey,String pStrValueOccurence,String pStrFrameModel);
        IVar GetVarByName(String pStrName);
        IVar GetVarByValue(String pStrValue);
        void ResetOldValues();
        void RestoreOldValues();
        void SerializeIn(XmlNode pSerialisedNode);
        List<IVar> Items { get; }
        /// <summary>
        /// Find, RemoveAll, FindAll, InsertRange and AddRange take List&lt;T&gt;-style parameters,
        /// which IList&lt;T&gt; itself does not offer.
        /// </summary>
        IVar Find(Predicate<IVar> match);
        int RemoveAll(Predicate<IVar> match);
        List<IVar> FindAll(Predicate<IVar> match);
        void InsertRange(int pIntStartIndex, IEnumerable<IVar> pColVarsToAdd);
        void AddRange(IEnumerable<IVar> pColVarsToAdd);

    }
}
