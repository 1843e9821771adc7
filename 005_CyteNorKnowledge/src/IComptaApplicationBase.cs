using CyteNor.Common.Core;
using CyteNor.Common.IO;

namespace CyteNor.Knowledge
{
    /// <summary>
    /// Define interface for compta
    /// </summary>
    public interface IComptaApplicationBase
    {
        /// <summary>
        /// function to view accound details
        /// </summary>
        /// <param name="pStrAccountReference"></param>
        /// <param name="pStrFolderReference"></param>
        /// <returns>true if sucessfull else false</returns>
        bool bolViewAccountDetail(string pStrAccountReference, string pStrFolderReference);
        /// <summary>
        /// Check if compta install
        /// </summary>
        bool bolCheckComptaCyteNor { get; }
        /// <summary>
        /// Return user manual directory path 
        /// </summary>
        string strGetUserManualAoDirectoryPath { get; }
        /// <summary>
        /// Return ulr redactions acte 
        /// </summary>
        string strGetUrlRedactionActe { get; }
    }
}
