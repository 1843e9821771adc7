/*
 * Declares the contract for a serializable holder of common variables. It exposes a Vars
 * collection plus overloads of AddCommonVar and AddCommonVarVis that take a variable name, a key,
 * an optional occurrence and the new value.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface of common vars
    /// </summary>
    public interface ICommon : ISerializeBase
    {
        IVar AddCommonVar(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue);
        IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue);
        IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue, bool pBolTryToUpdate);
        IVar AddCommonVar(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, bool pBolTryToUpdate);
        /// <summary>
        /// Unlike the other overloads, this one receives an already built IVar and returns nothing.
        /// </summary>
        void AddCommonVar(IVar pVar, bool pBolTryToUpdate);
        /// <summary>
        /// The Vis overloads add a visibility string; the two longest also take a VAR_UPDATE_MODE,
        /// and one of them a frame model name.
        /// </summary>
        IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, VAR_UPDATE_MODE pUpdateMode);
        IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, VAR_UPDATE_MODE pUpdateMode, string pStrFrameModel);
        IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrNewValue, string strVisibility);
        IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrNewValue, string strVisibility, bool pBolTryToUpdate);
        IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility);
        IVarCollection Vars { get; set; }
    }
}
