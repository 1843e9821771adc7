/*
 * Answers the application services that the base classes ask for: message boxes, the data source,
 * setting-based folders and files, the money list, the study parameters and the deed data file.
 * Every folder comes from strGetSettingPath, which reads AssemblySettings for this assembly and
 * resolves a relative value against the folder that CodeBase points to. The money list and the
 * study parameters are read on first use and kept in fields. ReadFiles stores a deed in _boFolder,
 * and BuildBOFolder(bool, string) hands that same object back, or an empty folder if nothing was
 * read. Many overrides throw NotSupportedException through NotCalled instead of returning a value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Common.Countries;
using CyteNor.Common.Data;
using CyteNor.Common.Etude;
using CyteNor.Common.IO;
using CyteNor.Common.Money;
using CyteNor.Common.Windows.BAL;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.BAL.Etude;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;

namespace CyteNor
{
    /// <summary>
    /// L'application CyteNor : messages, dossiers, monnaies, paramètres de l'étude et sources de
    /// données que toutes les parties demandent à cApplicationBoFolderBase.Current.
    /// Les dossiers et fichiers viennent des paramètres de CyteNor.exe (CyteNor.exe.config) ;
    /// un chemin relatif part du dossier de CyteNor.exe.
    /// </summary>
    public class cCyteNorApplication : cActeApplicationBoFolder
    {
        #region Constants
        /// <summary>
        /// Keys looked up in _settings.Items; a missing key gives null, which each reader below
        /// handles in its own way.
        /// </summary>
        public struct SETTINGS_KEYS
        {
            public const string XSL_FOLDER = "XslFolder";
            public const string BIBLE_FOLDER = "BibleFolder";
            public const string DOCUMENTS_FOLDER = "DocumentsFolder";
            public const string IMMEUBLES_FOLDER = "ImmeublesFolder";
            public const string MONEYS_FILE = "MoneysFile";
            public const string PARAMS_ETUDE_FILE = "ParamsEtudeFile";
            public const string ALLOW_SPECIAL_CHARACTERS = "AllowSpecialCharactersIntoPersonsDataValues";
        }
        #endregion Constants

        #region Fields
        private readonly AssemblySettings _settings;
        /// <summary>
        /// One message-box manager shared by every caller of MessageManager.
        /// </summary>
        private readonly IMessageManager _messageManager = new cMessageBoxMessageManager();
        /// <summary>
        /// Null means not read yet; a null result from the reader is not kept, so the next call
        /// reads the file again.
        /// </summary>
        private cMoneyList _moneys = null;
        private cParametres _paramsEtude = null;
        /// <summary>
        /// Set only by ReadFiles and null until then; BuildBOFolder returns this very object, so
        /// changes made to it are seen by later callers.
        /// </summary>
        private IBoFolderInova _boFolder = null;
        #endregion Fields

        #region Constructors
        public cCyteNorApplication()
        {
            // Settings are tied to this class's assembly, the same assembly whose location
            // resolves relative paths.
            _settings = new AssemblySettings(typeof(cCyteNorApplication).Assembly);
        }
        #endregion Constructors

        #region Static Methods
        /// <summary>
        /// Installe la fabrique mono-utilisateur et y inscrit l'application.
        /// </summary>
        public static void Install(cCyteNorApplication pApplication)
        {
            cSingleUserAppBoFolderFactory.CreateInsance();
            SetCurrent(pApplication);
        }
        #endregion Static Methods

        #region Private Methods
        /// <summary>
        /// Chemin lu dans les paramètres ; relatif, il part du dossier du programme.
        /// </summary>
        private string strGetSettingPath(string pStrKey)
        {
            // The "as string" cast gives null both for a missing key and for a value that is not
            // text.
            string strValue = _settings.Items[pStrKey] as string;
            // A rooted value is returned unchanged, for example "D:\Actes\Xsl"; a relative, empty
            // or null value goes on to be joined with the program folder by cFilePath.strCombine.
            if (!string.IsNullOrEmpty(strValue) && Path.IsPathRooted(strValue))
                return strValue;
            // CodeBase is a file URI; LocalPath turns it into a disk path and GetDirectoryName
            // drops the file name, so "Xsl" is joined to the folder holding the assembly.
            return cFilePath.strCombine(Path.GetDirectoryName(new Uri(typeof(cCyteNorApplication).Assembly.CodeBase).LocalPath), strValue);
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so each caller writes "throw
        /// NotCalled(...)" and the member name ends up in the message.
        /// </summary>
        private static NotSupportedException NotCalled(string pStrMember)
        {
            return new NotSupportedException(string.Format("cCyteNorApplication.{0} n'est appelé par aucune partie du programme.", pStrMember));
        }
        #endregion Private Methods

        #region cApplicationBoFolderBase
        public override IMessageManager MessageManager
        {
            get { return _messageManager; }
        }

        public override IDataSourceProviderBase GetPersistenceBase()
        {
            // Hands back the shared provider instead of keeping one per application.
            return cDataSourceProvider.Current;
        }

        public override string strGetXslDirectoryFilePath()
        {
            return strGetSettingPath(SETTINGS_KEYS.XSL_FOLDER);
        }

        /// <summary>
        /// Lue une fois ; null si le fichier des monnaies manque ou est illisible.
        /// </summary>
        public override cMoneyList GetMoneys()
        {
            if (_moneys == null)
                _moneys = cMoneyManager.DeserializeMoney(strGetSettingPath(SETTINGS_KEYS.MONEYS_FILE));
            return _moneys;
        }

        /// <summary>
        /// Lus une fois ; null si le fichier des paramètres de l'étude manque ou est illisible.
        /// </summary>
        public override cParametres GetParamsEtude()
        {
            if (_paramsEtude == null)
                _paramsEtude = cEtudeManager.Deserialize(strGetSettingPath(SETTINGS_KEYS.PARAMS_ETUDE_FILE));
            return _paramsEtude;
        }

        public override bool bolAllowSpecialCharactersIntoPersonsDataValues
        {
            // True only when the setting is the text "true" in any letter case; a missing key, a
            // non-text value or any other text gives false.
            get { return string.Equals(_settings.Items[SETTINGS_KEYS.ALLOW_SPECIAL_CHARACTERS] as string, "true", StringComparison.OrdinalIgnoreCase); }
        }

        public override string strSocietyName
        {
            get { throw NotCalled("strSocietyName"); }
        }

        public override string strApplicationName
        {
            get { throw NotCalled("strApplicationName"); }
        }

        public override string strGetUserName()
        {
            throw NotCalled("strGetUserName");
        }

        public override string strGetXslHelpDirectory()
        {
            throw NotCalled("strGetXslHelpDirectory");
        }

        public override cFileInfo infGetTeleacteThemeTranslationFile()
        {
            throw NotCalled("infGetTeleacteThemeTranslationFile");
        }
        #endregion cApplicationBoFolderBase

        #region cApplicationBoFolder
        public override string strLocalVolumePath
        {
            get { throw NotCalled("strLocalVolumePath"); }
        }

        public override string strServerVolumePath
        {
            get { throw NotCalled("strServerVolumePath"); }
        }

        public override string strGetCyteNorPath()
        {
            throw NotCalled("strGetCyteNorPath");
        }

        public override string strGetCyteNorPath(string pStrSeverVolumePath)
        {
            throw NotCalled("strGetCyteNorPath");
        }

        public override string strGetGuptaPath()
        {
            throw NotCalled("strGetGuptaPath");
        }

        public override string strGetGuptaPath(string pStrServerVolumePath)
        {
            throw NotCalled("strGetGuptaPath");
        }

        public override cListPaysCee GetCeeCountriesList()
        {
            throw NotCalled("GetCeeCountriesList");
        }
        #endregion cApplicationBoFolder

        #region cActeApplicationBoFolder
        public override string strGetServerBibleFolderPath()
        {
            return strGetSettingPath(SETTINGS_KEYS.BIBLE_FOLDER);
        }

        /// <summary>
        /// Dossier des fiches d'immeuble, terminé par un séparateur comme cFileImmeubleProvider
        /// l'attend.
        /// </summary>
        public override string strGetServerFolderImmeublePath()
        {
            return cFilePath.strCombine(strGetSettingPath(SETTINGS_KEYS.IMMEUBLES_FOLDER), string.Empty);
        }

        /// <summary>
        /// Dossier des documents d'un acte : un sous-dossier par numéro d'acte.
        /// </summary>
        public override string strGetServerDocumentFolderFolderPath(string pStrNumActe)
        {
            return cFilePath.strCombine(strGetSettingPath(SETTINGS_KEYS.DOCUMENTS_FOLDER), pStrNumActe);
        }

        public override string strBuildBoFolderFilePath(string pStrFolderPath, string pStrBaseFileName, bool pBolTemporary)
        {
            // cBOFolderManager builds the file name from the base name and the temporary flag;
            // this method only puts the folder in front of it.
            return cFilePath.strCombine(pStrFolderPath, cBOFolderManager.strBuildBoFolderDataFileName(pStrBaseFileName, pBolTemporary));
        }

        /// <summary>
        /// Relit le fichier de données de l'acte ; BuildBOFolder rend ce qui a été lu.
        /// </summary>
        public override void ReadFiles(string pStrNumActe)
        {
            // For deed "A12" this reads the non-temporary data file named from "A12" inside the
            // "A12" document folder. It replaces whatever was read before; if Read throws, the
            // previous folder stays.
            _boFolder = cBOFolderManager.Read(strBuildBoFolderFilePath(strGetServerDocumentFolderFolderPath(pStrNumActe), pStrNumActe, false));
        }

        /// <summary>
        /// Le dossier lu par ReadFiles, ou un dossier vide ; sans les fiches d'immeuble si
        /// pBolIncludeBuilding est faux. Le fichier de données ne porte pas la trame : le modèle
        /// ne change rien ici.
        /// </summary>
        public override IBoFolderInova BuildBOFolder(bool pBolIncludeBuilding, string pStrFrameModel)
        {
            // The stored instance itself is returned, not a copy, so callers share it with this
            // application.
            IBoFolderInova boFolder = _boFolder ?? new cBoFolderInova();
            if (!pBolIncludeBuilding)
            {
                // The properties are cleared on the stored deed itself, so a later call with
                // pBolIncludeBuilding true also returns it without properties until ReadFiles runs
                // again.
                foreach (IBien bien in boFolder.iNot.Customer.Folder.Biens)
                    bien.Immeuble = null;
            }
            return boFolder;
        }

        /// <summary>
        /// Écrit le fichier de données, en créant son dossier au besoin.
        /// </summary>
        public override void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFilePath)
        {
            // CreateDirectory builds every missing folder along the path and does nothing when the
            // folder already exists; a path with no folder part makes GetDirectoryName return null
            // and this call throw.
            Directory.CreateDirectory(Path.GetDirectoryName(pStrFilePath));
            // Writes to pStrFilePath exactly as given; the caller builds it, for example through
            // strBuildBoFolderFilePath.
            cBOFolderManager.Write(pBoFolderINova, pStrFilePath);
        }

        /// <summary>
        /// Le traitement de texte est un autre programme : aucun n'est relié.
        /// </summary>
        public override IWordProcessingApplication WordProcessingApplication
        {
            // Always null, so callers get no linked word processor.
            get { return null; }
            // Assigning a word processor throws instead of being ignored.
            set { throw NotCalled("WordProcessingApplication"); }
        }

        public override Dictionary<string, string[]> DicByProductStyles
        {
            get { throw NotCalled("DicByProductStyles"); }
            set { throw NotCalled("DicByProductStyles"); }
        }

        public override void Initialise(string pStrServerVolumePath)
        {
            throw NotCalled("Initialise");
        }

        public override string strGetServerFolderDocumentPath()
        {
            throw NotCalled("strGetServerFolderDocumentPath");
        }

        public override string strGetDirFolderName(string pStrNumActe)
        {
            throw NotCalled("strGetDirFolderName");
        }

        public override string strGetFolderNumber(string pStrNumActe)
        {
            throw NotCalled("strGetFolderNumber");
        }

        public override string strGetServerDocumentFolderFilePath(string pStrNumActe, string pStrFileName)
        {
            throw NotCalled("strGetServerDocumentFolderFilePath");
        }

        /// <summary>
        /// Among the BuildBOFolder overloads only BuildBOFolder(bool, string) returns a folder;
        /// this one and the other two throw.
        /// </summary>
        public override IBoFolderInova BuildBOFolder()
        {
            throw NotCalled("BuildBOFolder");
        }

        public override IBoFolderInova BuildBOFolder(bool pBolIncludeBuilding)
        {
            throw NotCalled("BuildBOFolder");
        }

        public override IBoFolderInova BuildBOFolder(string pStrFrameModel)
        {
            throw NotCalled("BuildBOFolder");
        }

        /// <summary>
        /// Among the SaveBoFolder overloads only SaveBoFolder(IBoFolderInova, string) writes; this
        /// one and the next throw without touching the disk.
        /// </summary>
        public override void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFolderPath, string pStrBaseFileName)
        {
            throw NotCalled("SaveBoFolder");
        }

        public override void SaveBoFolder(IBoFolderInova pBoFolderINova, string pStrFolderPath, string pStrBaseFileName, bool pBolTemporaryFileName)
        {
            throw NotCalled("SaveBoFolder");
        }

        public override string strGetMasterDocumentName(string pStrNumActe)
        {
            throw NotCalled("strGetMasterDocumentName");
        }

        public override string strGetLetterDefaultLabel()
        {
            throw NotCalled("strGetLetterDefaultLabel");
        }

        public override string strGetSubProductMasterDocumentName(string pStrNumActe, string pStrSubProductFileName)
        {
            throw NotCalled("strGetSubProductMasterDocumentName");
        }

        public override string strGetSubProductDefaultLabel()
        {
            throw NotCalled("strGetSubProductDefaultLabel");
        }

        public override string strExtractFolderId(string pStrDeedId)
        {
            throw NotCalled("strExtractFolderId");
        }

        public override string strGetServerFolderEditorAddInsFilePath(string pStrFileName)
        {
            throw NotCalled("strGetServerFolderEditorAddInsFilePath");
        }

        public override bool BolReferenceDataMayHaveChanged(string pStrNumActe)
        {
            throw NotCalled("BolReferenceDataMayHaveChanged");
        }

        public override bool bolDeedIsSigned(string pStrNumActe)
        {
            throw NotCalled("bolDeedIsSigned");
        }

        public override string GetCurrentBoFolderVersion()
        {
            throw NotCalled("GetCurrentBoFolderVersion");
        }

        public override IBoFolderInova UpdateBoFolderToCurrentVersion(IBoFolderInova pBoFolderToUpdate)
        {
            throw NotCalled("UpdateBoFolderToCurrentVersion");
        }

        /// <summary>
        /// Throws before the ref argument is read or changed, so the caller's reference is left as
        /// it was.
        /// </summary>
        public override bool UpdateBoFolderDataStateForCurrentVersion(ref IBoFolderInova pBoFolderToUpdate)
        {
            throw NotCalled("UpdateBoFolderDataStateForCurrentVersion");
        }
        #endregion cActeApplicationBoFolder
    }
}
