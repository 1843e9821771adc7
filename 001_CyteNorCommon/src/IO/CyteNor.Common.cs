/*
 * Gathers shared helpers: an in-memory INI store that reads and writes sections of key=value
 * lines, a builder that turns a provider name or a mapper connection string into an
 * IDatabaseAccess, and an abstract ADO.NET base that opens connections, tracks one transaction and
 * copies results into DataTables. Smaller pieces map department codes to names, parse decimals
 * written with a dot or in the current culture, decode XML-escaped node values recursively, and
 * hold objects in a tree. For data access, CreateDatabaseAccess picks or reflects a concrete
 * class, then calls Init on it; Connect and the Exec methods come after, on the returned object.
 * INI data touches disk only in Load and Save.
 */
using System; using System.IO; using System.Xml; using System.Data; using System.Collections.Generic; using System.Reflection; using System.Collections.ObjectModel; using System.Globalization;
namespace CyteNor.Common.IO
{
    /// <summary>
    /// Holds one INI file as a map from section name to a map of key to value, all kept in memory.
    /// Instances are built only through the static Open or Load factories, because the constructor
    /// is private.
    /// </summary>
    public class cIniFile
    {
        /// <summary>
        /// Trimmed, non-empty path of the file; guarded by the strPath setter, never assigned
        /// directly.
        /// </summary>
        private string _strPath;
        /// <summary>
        /// Section name to its keys and values. Lookups are case-sensitive because the default
        /// string comparer is used, so "[Main]" and "[main]" are two sections.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _dicSectionsKeysAndValues;

        /// <summary>
        /// Goes through the strPath property so the same validation and trimming apply; a
        /// whitespace-only path throws ArgumentException here even though Open only rejects null or
        /// empty.
        /// </summary>
        private cIniFile(string pStrPath)
        {
            // The setter already creates an empty map, so the next assignment only replaces it
            // with another empty one.
            strPath = pStrPath;
            _dicSectionsKeysAndValues = new
            Dictionary<string, Dictionary<string, string>>();
        }

        //Propriétés
        public bool bolExists { get { return File.Exists(_strPath); } }
        public string strPath
        {
            set
            {
                // The second test catches paths made only of spaces, e.g. "   " trims to "" and is
                // rejected.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(value.Trim()))
                    throw new ArgumentException("Path cannot be null or empty", "value");
                _strPath = value.Trim();
                // Changing the path drops every loaded section, so a caller must call Load again
                // or fill the data before Save.
                _dicSectionsKeysAndValues = new
                Dictionary<string, Dictionary<string, string>>();
            }
            get
            {
                return _strPath;
            }
        }
        /// <summary>
        /// Returns a fresh array copied from the keys, so adding sections later does not change an
        /// array already handed out.
        /// </summary>
        public string[] Sections
        {
            get
            {
                List<string> list = new List<string>();
                foreach (string section in _dicSectionsKeysAndValues.Keys)
                    list.Add(section);
                return list.ToArray();
            }
        }
        /// <summary>
        /// Reads and writes one value by section and key; both names must be non-empty or
        /// ArgumentNullException is thrown.
        /// </summary>
        public string this[string pStrSection, string pStrKey]
        {
            get
            {
                if (string.IsNullOrEmpty(pStrSection))
                    throw new ArgumentNullException("pStrSection");
                if (string.IsNullOrEmpty(pStrKey))
                    throw new ArgumentNullException("pStrKey");
                if (_dicSectionsKeysAndValues.ContainsKey(pStrSection))
                {
                    Dictionary<string, string> dicKeyAndValues = _dicSectionsKeysAndValues[pStrSection];
                    if (dicKeyAndValues.ContainsKey(pStrKey))
                        return dicKeyAndValues[pStrKey];
                }
                // A missing section or key reads as an empty string, so a stored empty value and
                // an absent key look the same to callers.
                return string.Empty;
            }
            set
            {
                if (string.IsNullOrEmpty(pStrSection))
                    throw new ArgumentNullException("pStrSection");
                if (string.IsNullOrEmpty(pStrKey))
                    throw new ArgumentNullException("pStrKey");
                // Writing never fails on a new name: an existing key is overwritten, a new key is
                // added, and a missing section is created holding just that key.
                if (_dicSectionsKeysAndValues.ContainsKey(pStrSection))
                {
                    Dictionary<string, string> dicKeysAndValues = _dicSectionsKeysAndValues[pStrSection];
                    if (dicKeysAndValues.ContainsKey(pStrKey))
                        dicKeysAndValues[pStrKey] = value;
                    else
                        dicKeysAndValues.Add(pStrKey, value);
                }
                else
                {
                    Dictionary<string, string> dicKeyAndValues = new
                    Dictionary<string, string>();
                    dicKeyAndValues.Add(pStrKey, value);
                    _dicSectionsKeysAndValues.Add(pStrSection, dicKeyAndValues);
                }
            }
        }

        /// <summary>
        /// Unknown sections give an empty array instead of an exception; a null section name is not
        /// checked here and is passed to ContainsKey.
        /// </summary>
        public string[] Keys(string pStrSection)
        {
            List<string> list = new List<string>();
            if (_dicSectionsKeysAndValues.ContainsKey(pStrSection))
            {
                Dictionary<string, string> dicKeysAndValues = _dicSectionsKeysAndValues[pStrSection];
                foreach (string key in dicKeysAndValues.Keys)
                    list.Add(key);
            }
            return list.ToArray();
        }
        /// <summary>
        /// When the section exists the live inner dictionary is returned, so edits made through it
        /// change what Save writes; for an unknown section the returned dictionary is new and not
        /// attached to the file.
        /// </summary>
        public Dictionary<string, string> KeysAndValues(string pStrSection)
        {
            if (_dicSectionsKeysAndValues.ContainsKey(pStrSection))
                return _dicSectionsKeysAndValues[pStrSection];
            else
                return new Dictionary<string, string>();
        }
        /// <summary>
        /// Replaces the in-memory content with the file's content. Clearing comes first, so a
        /// missing file leaves the object empty rather than keeping older data.
        /// </summary>
        public void Load()
        {
            _dicSectionsKeysAndValues.Clear();

            if (!bolExists)
                return;

            StreamReader reader = File.OpenText(_strPath);
            string strLine = null;
            Dictionary<string, string> dicCurrentSection = null;
            while ((strLine = reader.ReadLine()) != null)
            {
                // Whitespace around every line is ignored, so "  [Db]  " is still a section
                // header.
                strLine = strLine.Trim();
                if (string.IsNullOrEmpty(strLine))
                    continue;
                // A header needs '[' first and ']' last after trimming; a line like "[Db] x" fails
                // this test and is then handled as a possible key line.
                if (strLine[0] == '[' && strLine[strLine.Length - 1] == ']')
                {
                    string strCurrentSectionName = strLine.Substring(1, strLine.Length - 2).Trim();
                    // An empty name such as "[ ]" is skipped without changing dicCurrentSection,
                    // so the key lines after it still go into whatever section was open before.
                    if (string.IsNullOrEmpty(strCurrentSectionName))
                        continue;
                    // A section that appears twice is merged into one entry rather than replaced.
                    if (!_dicSectionsKeysAndValues.ContainsKey(strCurrentSectionName))
                        _dicSectionsKeysAndValues.Add(strCurrentSectionName, new
                        Dictionary<string, string>());
                    dicCurrentSection = _dicSectionsKeysAndValues[strCurrentSectionName];
                    continue;
                }
                // Key lines that come before the first valid header have no section and are
                // dropped.
                if (dicCurrentSection == null)
                    continue;
                // Only the first '=' splits, so "Path=a=b" gives key "Path" and value "a=b"; lines
                // with no '=' are skipped.
                int intSeparatorPos = strLine.IndexOf('=');
                if (intSeparatorPos < 0)
                    continue;
                string strKey = strLine.Substring(0, intSeparatorPos).Trim();
                string strValue = strLine.Substring(intSeparatorPos + 1).Trim();
                if (string.IsNullOrEmpty(strKey))
                    continue;
                // When a key repeats inside a section the last line read wins.
                if (dicCurrentSection.ContainsKey(strKey))
                    dicCurrentSection[strKey] = strValue;
                else
                    dicCurrentSection.Add(strKey, strValue);
            }
            reader.Close();
        }
        /// <summary>
        /// Convenience factory: validates the path through Open, then reads the file; a missing
        /// file gives an empty object, not an error.
        /// </summary>
        public static cIniFile Load(string pStrPath)
        {
            cIniFile iniFile = Open(pStrPath);
            iniFile.Load();
            return iniFile;
        }
        /// <summary>
        /// Creates an object bound to the path without reading it, for callers that want to fill
        /// values and Save.
        /// </summary>
        public static cIniFile Open(string pStrPath)
        {
            if (string.IsNullOrEmpty(pStrPath))
                throw new ArgumentNullException("pStrPath");
            return new cIniFile(pStrPath);
        }
        /// <summary>
        /// Rewrites the whole file from memory; File.CreateText truncates any existing content, so
        /// entries not held in memory are lost.
        /// </summary>
        public void Save()
        {
            StreamWriter writer = File.CreateText(_strPath);
            // Despite its name this flag means "a section was already written": it starts false so
            // no blank line precedes the first header, then a blank line separates each later
            // section.
            bool bolFirstSection = false;
            foreach (string strSectionName in _dicSectionsKeysAndValues.Keys)
            {
                if (bolFirstSection)
                    writer.WriteLine();
                else
                    bolFirstSection = true;
                // A section with no keys is still written as a bare header line.
                writer.WriteLine(string.Format("[{0}]", strSectionName));
                Dictionary<string, string> dicCurrentSection = _dicSectionsKeysAndValues[strSectionName];
                foreach (string strKey in dicCurrentSection.Keys)
                    writer.WriteLine(string.Format("{0}={1}", strKey, dicCurrentSection[strKey]));
            }
            writer.Close();
        }
    }
}
namespace CyteNor.Common.Interop
{
    /// <summary>
    /// Supplies system information as IInfoItem label/value pairs through explicit interface
    /// members, so these properties are reachable only through an IInfoSystem reference.
    /// </summary>
    public class cInfoSystem : IInfoSystem
    {
        #region Properties

        CyteNor.Common.Core.IInfoItem IInfoSystem.strOperatingSystemVersion
        {
            // Each read builds a new item whose value is the full name of the current operating
            // system version.
            get { return new CyteNor.Common.Core.cInfoItem("Système d'explotation", cOperatingSystem.cVersion.Current.FullName); }
        }

        CyteNor.Common.Core.IInfoItem IInfoSystem.strFrameWorkVersion
        {
            // The framework version item always carries an empty value.
            get { return new CyteNor.Common.Core.cInfoItem("Version FrameWork", string.Empty); }
        }
        #endregion
    }
}
namespace CyteNor.Common.Etude
{
    public class cEtudeEnums
    {
        public cEtudeEnums()
        {
        }
        /// <summary>
        /// Public static mutable array, shared by every caller; there is no other member using it
        /// in this class.
        /// </summary>
        public static string[] strTitreDemandeurEnum = { "NOT", "SCP" };
    }
}
namespace CyteNor.Common.Data
{
    /// <summary>
    ///  Builder to load and initialise an object conform to IDatabaseAccess
    /// </summary>
    /// <example> 
    ///     connexion string structure params is:      BLOC = VALUE     defined in ParamConnectionNames
    ///     BLOCS are : 
    ///             AssemblyName = assembly name to load
    ///             ClassName = fonrtalise class name defined in Assembly conform to IDatabaseAccess
    ///             Specific = conform connexion string used defined in ClassName
    /// </example>
    public class cDatabaseAccessBuilder
    {
        #region Constantes

        /// <summary>
        /// Labels indexed by the enum's numeric value, so their order must stay the same as
        /// DatabaseAccessType's first five members; UNKNOWN has no label.
        /// </summary>
        private static readonly String[] _tStrDatabaseAccessTypeLabels    // add other provider symbolic name
           = { "ODBC", "SQLSERVER", "OLEDB", "MAPPER", "CONNECTION_STRING_SETTINGS" };

        /// <summary>
        /// UNKNOWN is the last member and serves as the "no valid type" marker in the conversions
        /// below.
        /// </summary>
        public enum DatabaseAccessType
        {
            ODBC,
            SQLSERVER,
            OLEDB,
            MAPPER,
            CONNECTION_STRING_SETTINGS,
            UNKNOWN
        }

        /// <summary>
        /// Positions inside one "Name=Value" pair after splitting on '=': ID is index 0, Value
        /// index 1.
        /// </summary>
        private enum ParamBlocIndex
        {
            ID,
            Value
        }

        // for better error tracking
        private struct ParamConnectionNames
        {
            public const string ASSEMBLY_NAME = "AssemblyName";
            public const string CLASS_NAME = "ClassName";
            public const string SPECIFIC_CONNEXION = "Specific";
        }

        // for better bloc param splitter
        private struct ParamConnectionSeparators
        {
            public const char Bloc = ';';
            public const char Define = '=';
        }


        #endregion

        #region Méthodes statiques 
        /// <summary>
        /// These three fields are static and shared by every call; ExtractParamsConnection writes
        /// them and they are not reset between calls, so a value left by an earlier string is kept
        /// when a later string omits that block.
        /// </summary>
        private static string strAssemblyName;
        private static string strClassName;
        private static string strSpecificConnectionString;


        /// <summary>
        /// Looks up the label by the enum's integer value, e.g. SQLSERVER is 1 and gives
        /// "SQLSERVER"; UNKNOWN is rejected before indexing.
        /// </summary>
        [Obsolete]
        public static string ConvertDatabaseAccessType2String(DatabaseAccessType type)
        {
            if (type == DatabaseAccessType.UNKNOWN)
                throw new cDatabaseAccessException("Can not convert to string an Unknown Database access type.");

            return _tStrDatabaseAccessTypeLabels[(int)type];
        }
        /// <summary>
        /// provide database type enum coresponding to databasename
        /// </summary>
        /// <param name="strProviderName"></param>
        /// <returns></returns>
        public static DatabaseAccessType ConvertString2DatabaseAccessType(string strProviderName)
        {
            DatabaseAccessType dbat = DatabaseAccessType.UNKNOWN;
            string strDTErrorText = string.Empty;
            try
            {
                // Enum.Parse is case-sensitive, so "sqlserver" fails here; on failure dbat stays
                // UNKNOWN and the error is only logged.
                dbat = (DatabaseAccessType)Enum.Parse(typeof(DatabaseAccessType), strProviderName);
            }
            catch (Exception e)
            {
                cLogFile.Current.Trace(string.Format("Error Bad Database Provider string '{0}' Err : {1}", strProviderName, e.Message));
            }

            // Both a failed parse and the literal text "UNKNOWN" end here and raise
            // cDatabaseAccessException, so callers never receive UNKNOWN.
            if (dbat == DatabaseAccessType.UNKNOWN )
                throw new cDatabaseAccessException(string.Format("Error Bad Database Provider type : '{0}'", strProviderName));

            return dbat;
        }

        /// <summary>
        /// Builds a provider object for the access type and initialises it with a connection string
        /// and product type. The caller still has to call Connect before running commands.
        /// </summary>
        public static IDatabaseAccess CreateDatabaseAccess(DatabaseAccessType pDatabaseAccessType, string pStrConnectionString, DatabaseProductType pDatabaseProductType)
        {
            IDatabaseAccess dbAccessReturned = null;
            string strConnectionString = pStrConnectionString; // generaly the same
            
            switch (pDatabaseAccessType)
            {
                case DatabaseAccessType.ODBC :
                    dbAccessReturned = new CyteNor.Common.Data.Providers.cOdbcDatabaseAccess();
                    break ;
                case DatabaseAccessType.SQLSERVER:
                    dbAccessReturned = new CyteNor.Common.Data.Providers.cSQLServerDatabaseAccess();
                    break;
                case DatabaseAccessType.OLEDB:
                    dbAccessReturned = new CyteNor.Common.Data.Providers.cOleDbDatabaseAccess();
                    break;
                case DatabaseAccessType.CONNECTION_STRING_SETTINGS:
                    dbAccessReturned = new CyteNor.Common.Data.Providers.cSQLConnectionStringSettingsDatabaseAccess();
                    break;
                case DatabaseAccessType.MAPPER:
                    // For MAPPER the class is chosen at run time from the connection string, which
                    // also fills the static fields read on the next line.
                    dbAccessReturned = LoadDatabaseAccess(pStrConnectionString);
                    // Only the text after "Specific=" reaches Init; for the other types the
                    // connection string is passed unchanged.
                    strConnectionString = strSpecificConnectionString; // get specific
                    break;
                default:
                    throw new cDatabaseAccessException("Unknown DatabaseAccessType");
            }

            // Init is the single place where the connection string and product type are stored on
            // the new object.
            dbAccessReturned.Init(strConnectionString, pDatabaseProductType);
       
            return dbAccessReturned;
        }

        /// <summary>
        /// Loads an assembly and creates a class from it named in the connection string. Every
        /// failure, from parsing through instance creation or the cast to IDatabaseAccess, is
        /// rethrown as cDatabaseAccessException with the original text.
        /// </summary>
        private static IDatabaseAccess LoadDatabaseAccess(string pStrConnectionString)
        {
            IDatabaseAccess objectReferenceReturned = null;
            try
            {
                // Must run first: it fills strAssemblyName and strClassName, and throws if either
                // is still empty.
                ExtractParamsConnection(pStrConnectionString);

                // Load an assembly from assembly file name
                Assembly a = System.Reflection.Assembly.Load(strAssemblyName);

                // Get the Type for a class from an assembly
                Type tClass = a.GetType(strClassName);

                // Create an instance of that Type
                objectReferenceReturned = (IDatabaseAccess)Activator.CreateInstance(tClass);

            }
            catch (Exception e)
            {
                throw new cDatabaseAccessException("An error occured during Assembly Loading  : \r\n\r\n" + e.ToString());
            }

            return objectReferenceReturned;

        }

        /// <summary>
        /// Splits "AssemblyName=X;ClassName=Y;Specific=..." into its parts and stores them in the
        /// static fields. Blocks before Specific may come in any order; anything after Specific
        /// belongs to it.
        /// </summary>
        private static void ExtractParamsConnection(string pStrConnectionString)
        {
            // parse param connexion sting
            string[] tSplittedBlock = pStrConnectionString.Split(ParamConnectionSeparators.Bloc);
            bool bolSpecificRead = false;

            foreach (string strblock in tSplittedBlock)
            {
                // Once Specific has been taken, the remaining blocks are already part of it and
                // are not parsed again.
                if (bolSpecificRead)
                    break;
                string[] tstrFieldValue = strblock.Split(ParamConnectionSeparators.Define);
                // Matching is exact and case-sensitive on the text before the first '='; empty
                // blocks, e.g. from a trailing ';', fall to the default branch and are only
                // logged.
                switch (tstrFieldValue[(int)ParamBlocIndex.ID])
                {
                    // assembly name
                    case ParamConnectionNames.ASSEMBLY_NAME:
                        // Only the part between the first and second '=' is kept, so a name
                        // containing '=' is cut there.
                        strAssemblyName = tstrFieldValue[(int)ParamBlocIndex.Value];
                        break;
                    //Class name
                    case ParamConnectionNames.CLASS_NAME:
                        strClassName = tstrFieldValue[(int)ParamBlocIndex.Value];
                        break;

                    case ParamConnectionNames.SPECIFIC_CONNEXION:
                        // Specific takes the rest of the string, separators included.
                        int intSpecificIndex = Array.IndexOf(tSplittedBlock, strblock);
                        // Rejoins this block and all following ones with ';' and removes
                        // "Specific=". Example: blocks "AssemblyName=A", "ClassName=B",
                        // "Specific=Server=s", "Database=d" give index 2, the join
                        // "Specific=Server=s;Database=d", and after removing 9 characters
                        // "Server=s;Database=d".
                        strSpecificConnectionString = string.Join(ParamConnectionSeparators.Bloc.ToString(), tSplittedBlock, intSpecificIndex, tSplittedBlock.Length - intSpecificIndex).Substring(ParamConnectionNames.SPECIFIC_CONNEXION.Length + 1);
                        bolSpecificRead = true;
                        break;
                    default:
                        cLogFile.Current.Trace("Bad parameter in Connection string : " + strblock);
                        break;
                }
            }

            // Checked after the loop, and against the static fields, so the test also passes on
            // values left from an earlier call.
            if (string.IsNullOrEmpty(strAssemblyName) || string.IsNullOrEmpty(strClassName))
            {
                string strErrorText = "Bads parameters Connection string : " + pStrConnectionString;
                cLogFile.Current.Trace(strErrorText);
                throw new cDatabaseAccessException(strErrorText);
            }
        }
        #endregion



    }
}
namespace CyteNor.Common.Data
{
    /// <summary>
    /// Pairs a department number with its name; both are kept non-null, so ToString and callers
    /// never see null.
    /// </summary>
    public class cDepartment
    {
        #region Membres
        private string _strName;
        private string _strNumber;
        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// An empty department has empty number and name, which ToString turns into an empty
        /// string.
        /// </summary>
        public cDepartment() 
            : this(string.Empty, string.Empty)
        {
        }

        public cDepartment(string pStrNumber, string pStrName)
        {
            strName = pStrName;
            strNumber = pStrNumber;
        }
        #endregion

        #region Propriétés
        public string strName
        {
            get { return _strName; }
            set 
            {
                // Null is stored as an empty string; other values, including spaces, are kept as
                // given.
                if (string.IsNullOrEmpty(value))
                    _strName = string.Empty;
                else
                    _strName = value;
            }
        }

        public string strNumber
        {
            get { return _strNumber; }
            set 
            {
                if (string.IsNullOrEmpty(value))
                    _strNumber = string.Empty;
                else
                    _strNumber = value;
            }
        }
        #endregion

        #region Méthodes Privées
        /// <summary>
        /// Formats as "number - name", e.g. ("75", "Paris") gives "75 - Paris"; a missing number
        /// shows "?? - Ain", a missing name shows only the number.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(_strNumber) && string.IsNullOrEmpty(_strName))
                return string.Empty;
            else if (string.IsNullOrEmpty(_strNumber))
                return "?? - " + _strName;
            else if (string.IsNullOrEmpty(_strName))
                return _strNumber;
            else
                return _strNumber + " - " + _strName;
        }
        #endregion

    }

    /// <summary>
    /// Static lookup between department codes and names, filled once by the static constructor
    /// before first use.
    /// </summary>
    public class cDepartments
    {
        #region Membres

       /// <summary>
       /// Sorted by key with the default string comparer, so enumeration runs "01", "02", … and a
       /// short code such as "13" comes before its longer forms "13001" to "13016".
       /// </summary>
       private static SortedDictionary<string, string> _Items;

        #endregion

        #region Constructeur   
        /// <summary>
        /// Several names are stored under more than one code, e.g. "Paris" under "75" and "75001"
        /// to "75020"; Add throws on a duplicate key, so each code may be listed once only.
        /// </summary>
        static cDepartments()
        {
            _Items = new SortedDictionary<string, string>();

            _Items.Add("01", "Ain");
            _Items.Add("02", "Aisne");
            _Items.Add("03", "Allier");
            _Items.Add("04", "Alpes-de-Haute-Provence");
            _Items.Add("05", "Hautes-Alpes");
            _Items.Add("06", "Alpes-Maritimes");
            _Items.Add("07", "Ardèche");
            _Items.Add("08", "Ardennes");
            _Items.Add("09", "Ariège");
            _Items.Add("10", "Aube");
            _Items.Add("11", "Aude");
            _Items.Add("12", "Aveyron");
            _Items.Add("13", "Bouches-du-Rhône");
            _Items.Add("13001", "Bouches-du-Rhône");
            _Items.Add("13002", "Bouches-du-Rhône");
            _Items.Add("13003", "Bouches-du-Rhône");
            _Items.Add("13004", "Bouches-du-Rhône");
            _Items.Add("13005", "Bouches-du-Rhône");
            _Items.Add("13006", "Bouches-du-Rhône");
            _Items.Add("13007", "Bouches-du-Rhône");
            _Items.Add("13008", "Bouches-du-Rhône");
            _Items.Add("13009", "Bouches-du-Rhône");
            _Items.Add("13010", "Bouches-du-Rhône");
            _Items.Add("13011", "Bouches-du-Rhône");
            _Items.Add("13012", "Bouches-du-Rhône");
            _Items.Add("13013", "Bouches-du-Rhône");
            _Items.Add("13014", "Bouches-du-Rhône");
            _Items.Add("13015", "Bouches-du-Rhône");
            _Items.Add("13016", "Bouches-du-Rhône");
            _Items.Add("14", "Calvados");
            _Items.Add("15", "Cantal");
            _Items.Add("16", "Charente");
            _Items.Add("17", "Charente-Maritime");
            _Items.Add("18", "Cher");
            _Items.Add("19", "Corrèze");
            _Items.Add("20", "Corse");
            _Items.Add("21", "Côte-d'Or");
            _Items.Add("22", "Côtes-d'Armor");
            _Items.Add("23", "Creuse");
            _Items.Add("24", "Dordogne");
            _Items.Add("25", "Doubs");
            _Items.Add("26", "Drôme");
            _Items.Add("27", "Eure");
            _Items.Add("28", "Eure-et-Loir");
            _Items.Add("29", "Finistère");
            _Items.Add("2A", "Corse-du-Sud");
            _Items.Add("2B", "Haute-Corse");
            _Items.Add("30", "Gard");
            _Items.Add("31", "Haute-Garonne");
            _Items.Add("32", "Gers");
            _Items.Add("33", "Gironde");
            _Items.Add("34", "Hérault");
            _Items.Add("35", "Ille-et-Vilaine");
            _Items.Add("36", "Indre");
            _Items.Add("37", "Indre-et-Loire");
            _Items.Add("38", "Isère");
            _Items.Add("39", "Jura");
            _Items.Add("40", "Landes");
            _Items.Add("41", "Loir-et-Cher");
            _Items.Add("42", "Loire");
            _Items.Add("43", "Haute-Loire");
            _Items.Add("44", "Loire-Atlantique");
            _Items.Add("45", "Loiret");
            _Items.Add("46", "Lot");
            _Items.Add("47", "Lot-et-Garonne");
            _Items.Add("48", "Lozère");
            _Items.Add("49", "Maine-et-Loire");
            _Items.Add("50", "Manche");
            _Items.Add("51", "Marne");
            _Items.Add("52", "Haute-Marne");
            _Items.Add("53", "Mayenne");
            _Items.Add("54", "Meurthe-et-Moselle");
            _Items.Add("55", "Meuse");
            _Items.Add("56", "Morbihan");
            _Items.Add("57", "Moselle");
            _Items.Add("58", "Nièvre");
            _Items.Add("59", "Nord");
            _Items.Add("60", "Oise");
            _Items.Add("61", "Orne");
            _Items.Add("62", "Pas-de-Calais");
            _Items.Add("63", "Puy-de-Dôme");
            _Items.Add("64", "Pyrénées-Atlantiques");
            _Items.Add("65", "Hautes-Pyrénées");
            _Items.Add("66", "Pyrénées-Orientales");
            _Items.Add("67", "Bas-Rhin");
            _Items.Add("68", "Haut-Rhin");
            _Items.Add("69", "Rhône");
            _Items.Add("69001", "Rhône");
            _Items.Add("69002", "Rhône");
            _Items.Add("69003", "Rhône");
            _Items.Add("69004", "Rhône");
            _Items.Add("69005", "Rhône");
            _Items.Add("69006", "Rhône");
            _Items.Add("69007", "Rhône");
            _Items.Add("69008", "Rhône");
            _Items.Add("69009", "Rhône");
            _Items.Add("70", "Haute-Saône");
            _Items.Add("71", "Saône-et-Loire");
            _Items.Add("72", "Sarthe");
            _Items.Add("73", "Savoie");
            _Items.Add("74", "Haute-Savoie");
            _Items.Add("75", "Paris");
            _Items.Add("75001", "Paris");
            _Items.Add("75002", "Paris");
            _Items.Add("75003", "Paris");
            _Items.Add("75004", "Paris");
            _Items.Add("75005", "Paris");
            _Items.Add("75006", "Paris");
            _Items.Add("75007", "Paris");
            _Items.Add("75008", "Paris");
            _Items.Add("75009", "Paris");
            _Items.Add("75010", "Paris");
            _Items.Add("75011", "Paris");
            _Items.Add("75012", "Paris");
            _Items.Add("75013", "Paris");
            _Items.Add("75014", "Paris");
            _Items.Add("75015", "Paris");
            _Items.Add("75016", "Paris");
            _Items.Add("75017", "Paris");
            _Items.Add("75018", "Paris");
            _Items.Add("75019", "Paris");
            _Items.Add("75020", "Paris");
            _Items.Add("76", "Seine-Maritime");
            _Items.Add("77", "Seine-et-Marne");
            _Items.Add("78", "Yvelines");
            _Items.Add("79", "Deux-Sèvres");
            _Items.Add("80", "Somme");
            _Items.Add("81", "Tarn");
            _Items.Add("82", "Tarn-et-Garonne");
            _Items.Add("83", "Var");
            _Items.Add("84", "Vaucluse");
            _Items.Add("85", "Vendée");
            _Items.Add("86", "Vienne");
            _Items.Add("87", "Haute-Vienne");
            _Items.Add("88", "Vosges");
            _Items.Add("89", "Yonne");
            _Items.Add("90", "Territoire de Belfort");
            _Items.Add("91", "Essonne");
            _Items.Add("92", "Hauts-de-Seine");
            _Items.Add("93", "Seine-Saint-Denis");
            _Items.Add("94", "Val-de-Marne");
            _Items.Add("95", "Val-d'Oise");
            _Items.Add("97150", "Antilles françaises");
            _Items.Add("971", "Guadeloupe");
            _Items.Add("972", "Martinique");
            _Items.Add("973", "Guyane");
            _Items.Add("974", "Réunion");
            _Items.Add("975", "Saint-Pierre-et-Miquelon");
            _Items.Add("976", "Mayotte");
            _Items.Add("981", "Nouvelle-Calédonie");
            _Items.Add("982", "Polynésie Française");
            _Items.Add("984", "Afrique et Terres Australes");
            _Items.Add("986", "Wallis et Futuna");
            _Items.Add("987", "Polynésie Française");
            _Items.Add("988", "Nouvelle-Calédonie");
        }
        #endregion

        #region Méthodes statiques
        /// <summary>
        /// Exact, case-sensitive code lookup; an unknown code gives an empty string. A null code
        /// would make ContainsKey throw.
        /// </summary>
        public static string GetDepartmentName(string pStrDepartmentNumber)
        {
            if (_Items.ContainsKey(pStrDepartmentNumber))
                return _Items[pStrDepartmentNumber];
            else
                return string.Empty;
        }
        /// <summary>
        /// Linear scan in sorted key order returning the first code whose name matches exactly, so
        /// names stored under several codes give the smallest: "Paris" gives "75", "Polynésie
        /// Française" gives "982" rather than "987".
        /// </summary>
        public static string GetDepartmentNumber(string pStrDepartmentName)
        {
            foreach (string  strKeys in _Items.Keys)
            {
                if (_Items[strKeys].Equals(pStrDepartmentName))
                    return strKeys; 
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds a new list on every read, in key order, with one cDepartment per code, so names
        /// that repeat appear more than once.
        /// </summary>
        public static List<cDepartment> Departments
        {
            get
            {
                List<cDepartment> list = new List<cDepartment>();
                foreach (string strKeys in _Items.Keys)
                    list.Add(new cDepartment(strKeys, _Items[strKeys]));
                
                
                return list;
            }
        }

        /// <summary>
        /// for performance test
        /// </summary>
        public static SortedDictionary<string,string> Items
        {
            // Returns the shared dictionary itself; changes made through it affect every later
            // lookup.
            get
            {
                return _Items;
            }

        }
        #endregion
    }

}
namespace CyteNor.Common.Calculation
{
    /// <summary>
    /// decimal parse 
    /// </summary>
    public class cDecimalParser
    {
        #region Méthodes Statique

        /// <summary>
        /// Permet de parser un champ décimal avec passage interne en fuusin pour US
        /// </summary>
        /// <param name="pStrValueToParse"></param>
        /// <returns></returns>
        public static decimal decParseStringToDecimal(string pStrValueToParse)
        {
            // Tries three parses in order. en-US with NumberStyles.Float reads "1.5" as 1.5. If
            // that fails, the current culture with Float is tried, e.g. "1,5" under a
            // comma-decimal culture. Last, the current culture with the default Number style,
            // which also accepts group separators, e.g. "1,234.5" under en-US. A failed TryParse
            // writes zero, so after three failures the result is 0, not -1.
            decimal decValue = -1;

            // We try to parse a string with dot (.) decimal separator 
            if (!decimal.TryParse(pStrValueToParse, NumberStyles.Float, new CultureInfo("en-us"), out decValue))
            {
                // We try to parse a string with the current culture 
                if (!decimal.TryParse(pStrValueToParse, NumberStyles.Float, null, out decValue))
                    decimal.TryParse(pStrValueToParse, out decValue);
            }

            return decValue;
        }

        /// <summary>
        /// Same three-step parse as decParseStringToDecimal, but reports success; true is returned
        /// if any of the three attempts succeeds, and pdValue is 0 when all fail.
        /// </summary>
        public static bool bolParseStringToDecimal(string pStrValueToParse, out decimal pdValue)
        {
            bool bolReturnedOk = true;
            pdValue = -1;

            // We try to parse a string with dot (.) decimal separator 
            if (!decimal.TryParse(pStrValueToParse, NumberStyles.Float, new CultureInfo("en-us"), out pdValue))
            {
                // We try to parse a string with the current culture 
                if (!decimal.TryParse(pStrValueToParse, NumberStyles.Float, null, out pdValue))
                    bolReturnedOk = decimal.TryParse(pStrValueToParse, out pdValue);
            }

            return bolReturnedOk;
        }

        public static string strParseDecimalToString(decimal pDecValue)
        {
            // Always two decimals with a dot and no group separator, e.g. 3.4 gives "3.40" and
            // 1234.5 gives "1234.50", whatever the current culture.
            return pDecValue.ToString("0.00", new CultureInfo("en-us"));
        }
        #endregion
    }
}
namespace CyteNor.Common.Xml
{
    /// <summary>
    /// node decoder as performed in J2EE
    /// </summary>
    public static class cXmlDecoder
    {
        /// <summary>
        /// Converts RTF text to plain text; supplied by the caller so this class needs no RTF
        /// parser.
        /// </summary>
        public delegate string RtfToAscii(string pStrRTF);

		/// <summary>
		/// Decodes a node and all its descendants in place, depth-first: attributes first, then the
		/// node's own text, then each child. Only values change, never the tree shape, so walking
		/// ChildNodes while editing is fine. pNode must not be null.
		/// </summary>
		public static void Decode( XmlNode pNode, RtfToAscii pRtfToAscii)
		{
			if( null != pNode.Attributes )
			{
				foreach( XmlAttribute attribute in pNode.Attributes )
				{
                    // Each attribute value is replaced by its decoded form; empty or null values
                    // become empty strings.
                    attribute.Value = DecodeValue(attribute.Value);
				}
			}

			if( pNode is XmlText)
			{
                string strDecoded = DecodeValue(((XmlText)pNode).Data);

                // RTF conversion is optional: with a null delegate RTF text stays as decoded. The
                // test is made after decoding and ignores leading whitespace, so escaped RTF is
                // still recognised.
                if (null != pRtfToAscii && strDecoded.TrimStart().StartsWith("{\\rtf"))
                {
                    // le calcul du crc se fait sur le contenu ASCII mais enregistré en RTF
                    // le probleme c'est qu'ici le document qui dois un RTF est converti en ASCII
                    // Utilissation du delegue
                    strDecoded = pRtfToAscii(strDecoded);
                }
                ((XmlText)pNode).Data = strDecoded;
			}

			foreach( XmlNode node in pNode.ChildNodes )
			{
				Decode( node, pRtfToAscii);
			}
		}

		/// <summary>
		/// Reverses XmlConvert's name escaping, turning "_xHHHH_" sequences back into their
		/// characters; null or empty input gives an empty string.
		/// </summary>
		public static string DecodeValue( string pStrEncodedXmlValue )
		{
			if( string.IsNullOrEmpty( pStrEncodedXmlValue ) )
				return string.Empty;
			else
				return XmlConvert.DecodeName( pStrEncodedXmlValue );
		}
	}
}
namespace CyteNor.Common.Data
{
    /// <summary>
    /// class for tree forms of object
    /// </summary>
    public class cTreeNode
    {
        /// <summary>
        /// object contea in node
        /// </summary>
        protected object _objectContained = null;

        /// <summary>
        /// child nodes collection
        /// </summary>
        protected Collection<cTreeNode> _nodes = 
                                new Collection<cTreeNode>();

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="pObject"></param>
        public cTreeNode(object pObject)
        {
            // The object is fixed here; ObjectValue has no setter, but the child collection can
            // still be changed by callers.
            _objectContained = pObject;
        }

        #region properties
        /// <summary>
        /// child nodes collection getter
        /// </summary>
        public Collection<cTreeNode> Nodes
        {
            get
            {
                return _nodes;
            }
        }
        /// <summary>
        /// readOnly object innode
        /// </summary>
        public object ObjectValue
        {
            get
            {
                return _objectContained;
            }
        }

        #endregion
    }
}
namespace CyteNor.Common.Data
{
    /// <summary>
    /// Base ADO.NET implementation of IDatabaseAccess. It keeps at most one open transaction and
    /// applies it to every command. It never creates _DbConnection itself; a subclass must set it,
    /// otherwise Connect and Disconnect throw and the Exec methods fail.
    /// </summary>
    public abstract class cDatabaseAccess : IDatabaseAccess
    {
        #region Constantes

        /// <summary>
        /// Command timeout in seconds, applied to the Exec methods but not to the GetLastId query.
        /// </summary>
        private const int _cstIntTimeOut = 600;

        #endregion

        #region Membres

        private DatabaseProductType _DatabaseProductType;

        protected string _DbConnectionString = string.Empty;
        protected IDbConnection _DbConnection = null;
        protected IDbTransaction _DbTransaction = null;

        /// <summary>
        /// Query that fetches the last generated identity; subclasses replace it when their
        /// database uses other syntax.
        /// </summary>
        protected string _cstGetLastId = "SELECT @@IDENTITY";  // can be redefined           

        #endregion

        #region Méthodes

        public cDatabaseAccess()
        {
            ;
        }

        ~cDatabaseAccess()
        {
        }

        #region IDatabaseAccess Members

        public virtual string ConnectionString
        {
            get { return _DbConnectionString; }
        }

        public DatabaseProductType DatabaseProductType
        {
            get { return _DatabaseProductType; }
        }

        /// <summary>
        /// True from BeginTransaction until a commit or rollback clears _DbTransaction.
        /// </summary>
        public bool bolIsInTransaction
        {
            get { return (!(null == _DbTransaction)); }
        }
        #region Database controls

        /// <summary>
        /// Only stores the values; the connection object is not created or opened here.
        /// </summary>
        public virtual void Init(string pStrConnectionString,DatabaseProductType pDatabaseProductType)
        {
            _DbConnectionString = pStrConnectionString;
            _DatabaseProductType = pDatabaseProductType;
        }

        public virtual void Connect()
        {
            if (null != _DbConnection)
            {
                try
                {
                    // Any open failure is wrapped in cDatabaseAccessException with the original
                    // text, so callers handle one exception type.
                    _DbConnection.Open();
                }
                catch (Exception e)
                {
                    throw new cDatabaseAccessException("An error occured during connection opening : \r\n\r\n" + e.ToString());
                }
            }
            else
            {
                throw new cDatabaseAccessException("Connection object not initialized");
            }
        }

        public virtual void Disconnect()
        {
            if (null != _DbConnection)
            {
                try
                {
                    // Closes only when IsConnected is true, so calling Disconnect twice does not
                    // fail; a missing connection object still throws.
                    if (this.IsConnected)
                    {
                        _DbConnection.Close();
                    }
                }
                catch (Exception e)
                {
                    throw new cDatabaseAccessException("An error occured during connection closing : \r\n\r\n" + e.ToString());
                }
            }
            else
            {
                throw new cDatabaseAccessException("Connection object not initialized");
            }
        }

        public virtual bool IsConnected
        {
            get
            {
                // Connecting, Open, Executing and Fetching all count as connected; only Closed,
                // Broken or a null connection count as not connected.
                return ((null != _DbConnection) && (ConnectionState.Broken != _DbConnection.State) && (ConnectionState.Closed != _DbConnection.State));
            }

        }

        #endregion

        #region Transaction controls
        public virtual void BeginTransaction()
        {
            // Replaces any transaction still tracked without ending it, so BeginTransaction calls
            // should be paired with a commit or rollback first.
            _DbTransaction = _DbConnection.BeginTransaction();
        }

        public virtual void CommitTransaction()
        {
            if (null != _DbTransaction)
            {
                // Clearing the field after the commit lets bolIsInTransaction turn false and lets
                // the next command run outside a transaction.
                _DbTransaction.Commit();
                _DbTransaction = null;
            }
            else
            {
                throw new cDatabaseAccessException("You must begin the transaction before a commit");
            }
        }

        public virtual void RollbackTransaction()
        {
            if (null != _DbTransaction)
            {
                _DbTransaction.Rollback();
                _DbTransaction = null;
            }
            else
            {
                throw new cDatabaseAccessException("You must begin the transaction before a rollback");
            }
        }

        #endregion

        #region Commands execution controls
        public virtual DataTable ExecReader(string pStrSQLCommand)
        {
            return this.ExecReader(pStrSQLCommand, null);
        }

        /// <summary>
        /// Runs a query and returns all rows in a DataTable that stays usable after the reader
        /// closes; pQueryParams must hold provider parameter objects, since each is passed to
        /// Parameters.Add as is.
        /// </summary>
        public virtual DataTable ExecReader(string pStrSQLCommand, List<object> pQueryParams)
        {
            DataTable dtTableReturned = null;
            IDbCommand dbCommand = _DbConnection.CreateCommand();
            if (null != dbCommand)
            {
                if (null != pQueryParams)
                {
                    foreach (object param in pQueryParams)
                    {
                        dbCommand.Parameters.Add(param);
                    }
                }
                IDataReader reader = null;
                dbCommand.CommandText = pStrSQLCommand;
                dbCommand.CommandType = CommandType.Text;
                // Enlists the command in the current transaction; null when none is open.
                dbCommand.Transaction = _DbTransaction;
                dbCommand.CommandTimeout = _cstIntTimeOut;
                try
                {
                    {
                        reader = dbCommand.ExecuteReader();
                        dtTableReturned = DataReaderToDataTable(reader);
                    }
                }
                catch (Exception e)
                {
                    throw new cDatabaseAccessException("Error into the request execution : \r\n\r\n" + e.ToString());
                }
                finally
                {
                    // The reader is closed in every case, so the connection can run the next
                    // command even after a failure.
                    if (reader != null)
                        reader.Close();
                }  
            }

            return dtTableReturned;
        }

        /// <summary>
        /// polymorphe method
        /// </summary>
        /// <param name="pStrSQLCommand"></param>
        /// <returns></returns>
        public virtual int ExecNonQuery(string pStrSQLCommand)
        {
            return this.ExecNonQuery(pStrSQLCommand, null);
        }

        /// <summary>
        /// Runs a statement and returns the affected-row count reported by the provider; -1 stays
        /// only if no command could be created.
        /// </summary>
        public virtual int ExecNonQuery(string pStrSQLCommand, List<object> pQueryParams)
        {
            int iAffectedRows = -1;
            IDbCommand dbCommand = _DbConnection.CreateCommand();
            if (null != pQueryParams)
            {
                foreach (object param in pQueryParams)
                {
                    dbCommand.Parameters.Add(param);
                }
            }

            if (dbCommand != null)
            {

                dbCommand.CommandText = pStrSQLCommand;
                dbCommand.CommandType = CommandType.Text;
                dbCommand.Transaction = _DbTransaction;
                dbCommand.CommandTimeout = _cstIntTimeOut;
                try
                {
                    iAffectedRows = dbCommand.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new cDatabaseAccessException("Error into the request execution :\r\n\r\n" + e.ToString());
                }
            }
            return iAffectedRows;
        }

        /// <summary>
        /// Runs an insert and returns the new identity. When the statement affects no rows
        /// GetLastId is not called and -1 comes back. Both steps use the same connection and
        /// transaction so the identity read follows the insert.
        /// </summary>
        public virtual long ExecNonQueryAndGetLastId(string pStrSQLCommand)
        {
            long lId = -1;
            IDbCommand dbCommand = _DbConnection.CreateCommand();
            if (null != dbCommand)
            {
                dbCommand.CommandText = pStrSQLCommand;
                dbCommand.CommandType = CommandType.Text;
                dbCommand.Transaction = _DbTransaction;
                dbCommand.CommandTimeout = _cstIntTimeOut;
                try
                {
                    if (dbCommand.ExecuteNonQuery() > 0)
                    {
                        lId = this.GetLastId();
                    }
                }
                catch (Exception e)
                {
                    throw new cDatabaseAccessException("Error into the request execution :\r\n\r\n" + e.ToString());
                }
            }
            return lId;
        }
        #endregion

        #region embended tools
        /// <summary>
        /// Copies every row of an open reader into a new table with the reader's column names and
        /// types; the reader is left open for the caller to close.
        /// </summary>
        internal static DataTable DataReaderToDataTable(IDataReader reader)
        {
            DataTable dataTable = new DataTable();
            int fieldCount = reader.FieldCount;

            for (int i = 0; i < fieldCount; i++)
            {
                dataTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
            }

            // Load mode suspends notifications and index maintenance while rows are added, and
            // EndLoadData restores them.
            dataTable.BeginLoadData();
            // One buffer is refilled by GetValues for each row before being passed to LoadDataRow.
            object[] values = new object[fieldCount];
            while (reader.Read())
            {
                reader.GetValues(values);
                // acceptChanges true marks every loaded row as Unchanged, so the table starts with
                // no pending changes.
                dataTable.LoadDataRow(values, true);
            }

            dataTable.EndLoadData();

            return dataTable;
        }
        #endregion

        #region internal use

        /// <summary>
        /// Runs _cstGetLastId and reads the first column of the first row, e.g. a single value 42
        /// gives 42L. An empty result or a value that is not a whole number is rethrown as
        /// cDatabaseAccessException.
        /// </summary>
        protected virtual long GetLastId()
        {
            long lId = -1;

            IDbCommand dbCommand = _DbConnection.CreateCommand();
            if (null != dbCommand)
            {
                IDataReader reader = null;
                dbCommand.CommandText = _cstGetLastId;
                dbCommand.CommandType = CommandType.Text;
                dbCommand.Transaction = _DbTransaction;

                try
                {

                    // Execute and analyze results 
                    {
                        reader = dbCommand.ExecuteReader();
                        DataTable dtTable = DataReaderToDataTable(reader);

                        // Going through ToString and long.Parse accepts whatever numeric type the
                        // provider returns, such as decimal or int, as long as its text is an
                        // integer.
                        lId = long.Parse(dtTable.Rows[0][0].ToString());
                    }
                }
                catch (Exception e)
                {
                    throw new cDatabaseAccessException("Error into the request execution : \r\n\r\n" + e.ToString());
                }
                finally
                {
                    if (reader != null)
                        reader.Close();

                }

            }

            return lId;

        }
        #endregion
        #endregion
        #endregion
    }
}
