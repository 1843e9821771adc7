/*
 * Serialisable holder of a single folder-name string.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IFolderName : ISerializeBase
    {
        string strValue { get; set; }
    }
}
