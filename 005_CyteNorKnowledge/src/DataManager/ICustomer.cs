/*
 * Declares a serializable customer linking a folder name, a folder year and a folder, and able to
 * restore its old values.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface of customer
    /// </summary>
    public interface ICustomer : ISerializeBase
    {
        IFolderName CustumerNom { get; set; }
        IFolderYear CustumerYear { get; set; }
        IFolder Folder { get; set; }
        void RestoreOldValues();
    }
}
