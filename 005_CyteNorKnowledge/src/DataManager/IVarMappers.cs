/*
 * List of IVarMapper filled from an XML node, looked up by key, or by key and mapping context.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IVarMappers : IList<IVarMapper>
    {
        void Deserialize(XmlNode pDeserialisedNode);
       
        IVarMapper GetItems(String pstrKey, String pStrMappingContext);
        IVarMapper GetItemsByKey(String pstrKey);
        
    }
}
