/*
 * Abstract base for the deed application folder. It meets IActeApplicationBoFolder mostly by
 * declaring abstract members that a subclass must supply, and implements only a typed Current
 * accessor and the two i-not bible paths. Both of those paths are derived from
 * strGetServerBibleFolderPath, so they follow whatever folder the subclass returns.
 */
using System;
using System.Collections.Generic;

using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Common.IO;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge.Frame;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Trace;

namespace CyteNor.Knowledge
{
    /// <summary>
    /// Application Folder
    /// </summary>
    [Serializable]
    public abstract class cActeApplicationBoFolder : cApplicationBoFolder, IActeApplicationBoFolder
    {
        #region Properties' Definition
        public abstract Dictionary<string, string[]> DicByProductStyles { get; set; }
        #endregion
        #region My Functions
        /// <summary>
        /// Hides the inherited Current with a deed-level view; the cast throws InvalidCastException
        /// when the current instance is not a cActeApplicationBoFolder, and a null Current comes
        /// back as null.
        /// </summary>
        public static new IActeApplicationBoFolder Current
        {
            get { return (cActeApplicationBoFolder)cApplicationBoFolder.Current; }
        }
        public string strGetServerBibleInotParamsFolderPath()
        {
            // Asks the subclass for the bible folder on each call, so the params folder sits one
            // level below the folder returned by strGetServerBibleInotFolderPath.
            return cFilePath.strCombine(strGetServerBibleFolderPath(), "i-not\\params");
        }
        public string strGetServerBibleInotFolderPath()
        {
            // Nothing is cached here: a change in the subclass's bible folder shows up in both
            // i-not paths on the next call.
            return cFilePath.strCombine(strGetServerBibleFolderPath(), "i-not");
        }
        /// <summary>
        /// Receives the server volume path; what it prepares is left entirely to the subclass.
        /// </summary>
        public abstract void Initialise(string pStrServerVolumePath);

        public abstract string strGetServerFolderDocumentPath();
        public abstract string strGetServerFolderImmeublePath();
        /// <summary>
        /// Abstract here, yet it is the single source for both i-not paths implemented above.
        /// </summary>
        public abstract string strGetServerBibleFolderPath();
        public abstract string strGetDirFolderName(string pStrNumActe);
        public abstract string strGetFolderNumber(string pStrNumActe);
        public abstract string strGetServerDocumentFolderFilePath(string pStrNumActe, string pStrFileName);
        public abstract string strGetServerDocumentFolderFolderPath(string pStrNumActe);

        public abstract void ReadFiles(string pStrNumActe);
        public abstract string strBuildBoFolderFilePath(string pStrFolderPath, string pStrBaseFileName, bool pBolTemporary);
        public abstract IBoFolderInova BuildBOFolder();
        public abstract IBoFolderInova BuildBOFolder(bool pBolIncludeBuilding);
        public abstract IBoFolderInova BuildBOFolder(string pStrFrameModel);
        public abstract IBoFolderInova BuildBOFolder(bool pBolIncludeBuilding, string pStrFrameModel);

        /// <summary>
        /// Implementations provide every save and build overload separately; none of them delegate
        /// to another in this class.
        /// </summary>
        public abstract void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFilePath);
        public abstract void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFolderPath, string pStrBaseFileName);
        public abstract void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFolderPath, string pStrBaseFileName, bool pBolTemporaryFileName);

        public abstract string strGetMasterDocumentName(string pStrNumActe);
        public abstract string strGetLetterDefaultLabel();

        public abstract string strGetSubProductMasterDocumentName(string pStrNumActe, string pStrSubProductFileName);
        public abstract string strGetSubProductDefaultLabel();

        public abstract string strExtractFolderId(string pStrDeedId);

        public abstract string strGetServerFolderEditorAddInsFilePath(string pStrFileName);

        public abstract bool BolReferenceDataMayHaveChanged(string pStrNumActe);

        public abstract IWordProcessingApplication WordProcessingApplication
        {
            get;
            set;
        }

        public abstract bool bolDeedIsSigned(string pStrNumActe);

        public abstract string GetCurrentBoFolderVersion();
        public abstract IBoFolderInova UpdateBoFolderToCurrentVersion(IBoFolderInova pBoFolderToUpdate);

        /// <summary>
        /// Keeps the ref signature of the interface, so an override may swap the caller's data
        /// folder while reporting success.
        /// </summary>
        public abstract bool UpdateBoFolderDataStateForCurrentVersion(ref IBoFolderInova pBoFolderToUpdate);
        #endregion
    }
}
