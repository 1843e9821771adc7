/*
 * Extends the application and bible folder contracts with deed-level operations. These cover
 * server paths for documents, buildings and add-ins; reading a deed's files; and building and
 * saving the deed data folder (IBoFolderInova). They also cover master and sub-product document
 * names and bringing a data folder up to the current version. Most members take a deed number,
 * pStrNumActe, as their key.
 */
using System.Collections.Generic;

using CyteNor.Common.IO;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.Knowledge
{
    /// <summary>
    /// Interface to define Bo Folders
    /// 
    /// </summary>
    public interface IActeApplicationBoFolder : IApplicationBoFolder,IBibleApplication
    {

        /// Définir le style des documents composés annexes et le style du modèle d'acte
        /// Style utilisé pour la génération des documents composés annexes
        Dictionary<string, string[]> DicByProductStyles { get; set; }

        string strGetServerFolderDocumentPath();
        string strGetServerFolderImmeublePath();
        string strGetDirFolderName(string pStrNumActe);
        string strGetFolderNumber(string pStrNumActe);
        string strGetServerDocumentFolderFilePath(string pStrNumActe, string pStrFileName);
        string strGetServerDocumentFolderFolderPath(string pStrNumActe);
        string strGetServerFolderEditorAddInsFilePath(string pStrFileName);

        void ReadFiles(string pStrNumActe);
        string strBuildBoFolderFilePath(string pStrFolderPath, string pStrBaseFileName, bool pBolTemporary);
        /// <summary>
        /// The four overloads vary by whether buildings are included and by a frame model name.
        /// </summary>
        IBoFolderInova BuildBOFolder();
        IBoFolderInova BuildBOFolder(bool pBolIncludeBuilding);
        IBoFolderInova BuildBOFolder(string pStrFrameModel);
        IBoFolderInova BuildBOFolder(bool pBolIncludeBuilding, string pStrFrameModel);

        void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFilePath);
        void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFolderPath, string pStrBaseFileName);
        /// <summary>
        /// The save overloads take either a full file path or a folder plus a base file name; the
        /// last adds a temporary-name flag like the pBolTemporary parameter of
        /// strBuildBoFolderFilePath.
        /// </summary>
        void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFolderPath, string pStrBaseFileName, bool pBolTemporaryFileName);

        string strGetMasterDocumentName(string pStrNumActe);
        string strGetLetterDefaultLabel();

        string strGetSubProductMasterDocumentName(string pStrNumActe, string pStrSubProductFileName);
        string strGetSubProductDefaultLabel();

        string strExtractFolderId(string pStrDeedId);

        bool BolReferenceDataMayHaveChanged(string pStrNumActe);

        IWordProcessingApplication WordProcessingApplication
        {
            get;
            set;
        }

        bool bolDeedIsSigned(string pStrNumActe);

        string GetCurrentBoFolderVersion();
        /// <summary>
        /// Returns a data folder rather than changing one in place, so callers should use the
        /// returned reference.
        /// </summary>
        IBoFolderInova UpdateBoFolderToCurrentVersion(IBoFolderInova pBoFolderToUpdate);

        /// <summary>
        /// Takes the data folder by ref, so an implementation may replace the caller's reference as
        /// well as return a success flag.
        /// </summary>
        bool UpdateBoFolderDataStateForCurrentVersion(ref IBoFolderInova pBoFolderToUpdate);
    }
}
