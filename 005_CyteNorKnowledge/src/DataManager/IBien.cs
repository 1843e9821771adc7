/*
 * Declares the contract for a serializable property item that holds a building (cImmeuble), its
 * variable collection, selection flags and a read-only designation, and can restore its old
 * values.
 */
using CyteNor.Common.Xml;
using CyteNor.Immeuble.DAL;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface of bien
    /// </summary>
    public interface IBien : ISerializeBase
    {
        IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue);
        bool BolSelected { get; set; }
        bool BolHasBuildingBeenModified(string pStrDeedNumber, cImmeuble pReferenceBuilding);
        bool hasSelectedLots(string pStrNumActe);
        cImmeuble Immeuble { get; set; }
        IVarCollection Vars { get; set; }
        void RestoreOldValues();
        bool BolPromptForDataSelectionOnNeed { get; set; }
        bool BolBuildingIsSynchronizedWithServer { get; set; }
        string Designation { get; }
    }
}
