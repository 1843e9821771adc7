/*
 * Serialisable holder of a single folder-year string.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{  
    public interface IFolderYear : ISerializeBase
    {
        string strValue { get; set; }
    }
}
