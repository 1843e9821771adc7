/*
 * Pairs a person with the Type_Debiter role they hold.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IPersonDebiter
    {
        IPerson Person { get; set; }
        string ToString();
        Type_Debiter TypeDebiter { get; set; }
    }
}
