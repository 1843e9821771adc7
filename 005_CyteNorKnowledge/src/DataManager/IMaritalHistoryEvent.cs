using System;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface definissant les propriétés d'un événement
    /// </summary>
    public interface IMaritalHistoryEvent : ISerializeBase
    {
        /// <summary>
        /// Unlike IPerson, this AddCommonVar takes only name, key and value, with no occurrence or
        /// update mode.
        /// </summary>
        IVar AddCommonVar(String pStrName, String pStrKey, String pStrNewValue);

        void ResetOldValues();

        void RestoreOldValues();

        IVarCollection Vars { get; set; }
    }
}
