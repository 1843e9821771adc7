namespace CyteNor.Common
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Reflection;
    using System.Collections;
    using System.Configuration;
    using System.Collections.Generic;

    /// <summary>
    /// Cette classe permet de manipuler les paramètres de configuration d'une assembly
    /// </summary>
    public class AssemblySettings
    {
        #region Constants

        public const string SUFFIX_FILE_NAME = ".config";
        public const string SETTINGS_NODE_NAME = "assemblySettings";
        #endregion

        #region Fields

        private IDictionary _settings = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        /// <param name="pAssembly">Assembly à charger</param>
        public AssemblySettings(Assembly pAssembly)
        {
            // A missing file gives empty settings. An unreadable file throws.
            _settings = GetConfig(pAssembly);
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        /// <param name="pStrFilePath">Chemin du fichier à charger</param>
        public AssemblySettings(string pStrFilePath)
        {
            _settings = GetConfig(pStrFilePath);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retourne la liste des paramètres de l'assembly
        /// </summary>
        public IDictionary Items
        {
            get { return _settings; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Récupère le fichier de configuration de l'assembly spécifiée
        /// </summary>
        /// <param name="pAssembly">Assembly pour laquelle récupérer la configuration</param>
        /// <returns>La configuration de l'assembly</returns>
        private IDictionary GetConfig(Assembly pAssembly)
        {
            if (pAssembly == null)
            {
                throw new ArgumentNullException("Assembly could not be null");
            }

            // The config file sits next to the assembly: "C:\App\X.dll" uses
            // "C:\App\X.dll.config". LocalPath turns the file URI into a path.
            return GetConfig(string.Format("{0}{1}", new Uri(pAssembly.CodeBase).LocalPath, SUFFIX_FILE_NAME));
        }

        /// <summary>
        /// Récupère le fichier de configuration spécifié
        /// </summary>
        /// <param name="pStrFileName">Nom du fichier de configuration à récupérer</param>
        /// <returns>Le fichier de configuration</returns>
        private IDictionary GetConfig(string pStrFileName)
        {

            if (File.Exists(pStrFileName))
            {
                XmlDocument objDocument;

                try
                {
                    objDocument = new XmlDocument();
                    // No resolver, so DTDs and external entities referenced by the file are not
                    // fetched.
                    objDocument.XmlResolver = null;
                    objDocument.Load(pStrFileName);

                    // Only the first assemblySettings element is used. The section handler turns
                    // its entries into a key/value dictionary.
                    foreach (XmlNode objNode in objDocument.GetElementsByTagName(SETTINGS_NODE_NAME))
                    {
                        if (objNode.LocalName == SETTINGS_NODE_NAME)
                        {
                            DictionarySectionHandler objDictionarySectionHandler = new DictionarySectionHandler();
                            return (IDictionary)objDictionarySectionHandler.Create(null, null, objNode);
                        }
                    }
                }
                catch
                {
                    string strMessage = string.Format(ERROR_STRINGS.FILE_READ, pStrFileName);

                    cLogFile.Current.Trace(strMessage);

                    throw new Exception(strMessage);
                }
            }
            else
            {
                cLogFile.Current.Trace(string.Format(ERROR_STRINGS.FILE_NOT_FOUND, pStrFileName));
            }

            // A missing file or a missing section gives an empty dictionary, not null.
            return new Dictionary<string, string>();
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// Cette structure contient les chaînes utilisées pour signaler les messages d'erreur
        /// </summary>
        public struct ERROR_STRINGS
        {
            public const string FILE_READ = "Erreur lors de l'accès au fichier de configuration : {0}";
            public const string FILE_NOT_FOUND = "Impossible de trouver le fichier de configuration : {0}";
        }

        #endregion

        /// <summary>
        /// Retourne une instance de la classe de paramètres pour l'assembly en cours
        /// </summary>
        public static AssemblySettings GetCurrent()
        {
            // GetCallingAssembly here names the caller's assembly, whose config is read.
            return new AssemblySettings(Assembly.GetCallingAssembly());
        }
    }
}
