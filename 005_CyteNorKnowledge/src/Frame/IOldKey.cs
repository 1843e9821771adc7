/*
 * A serializable key holding a string identifier, which can be cloned onto another action.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
    public interface IOldKey : ISerializeBase
    {
        IOldKey Clone(IAction pAction);

        string strID { get; set; }
    }
}
