/*
 * Serializable display settings for an action: visibility, a display type and a parameter, with
 * cloning onto another action.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
    public interface IDisplay : ISerializeBase
    {
        bool bolVisible { get; set; }

        IDisplay Clone(IAction pAction);

        enmDisplayType DisplayType { get; set; }

        /// <summary>
        /// Takes a string where the DisplayType property takes an enmDisplayType value.
        /// </summary>
        void SetDisplayType(string pStrDisplayType);

        string strParameter { get; set; }
    }

    /// <summary>
    /// The display kinds an action can take.
    /// </summary>
    public enum enmDisplayType
    {
        radio,

        check,

        link
    }
}
