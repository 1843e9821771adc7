using System;
using System.Data.Common;
using System.Configuration;

using CyteNor.Common.Data;
using CyteNor.Common.Data.Providers;

namespace CyteNor.Common.Data.Providers
{
    /// <summary>
    /// Database connection objects for SQL (i.e. SQL Server, Microsoft Access, PostgreSQL, MySQL...:)
    /// </summary>
    internal class cSQLConnectionStringSettingsDatabaseAccess : cDatabaseAccess
    {
        #region Init
        /// <summary>
        /// Looks up the named entry in the application's connectionStrings section and builds a
        /// connection of the matching provider type; the base class gets the entry's connection
        /// string, and ConnectionString stays the entry name, which Clone inits again with.
        /// </summary>
        public override void Init(string pStrConnectionStringEntryName, DatabaseProductType pDatabaseProductType)
        {
            try
            {
                ConnectionStringSettings pDbConnectionStringSetting = ConfigurationManager.ConnectionStrings[pStrConnectionStringEntryName];
                if (null == pDbConnectionStringSetting)
                    throw new cDatabaseAccessException(string.Format("ConnectionStringSettings is null for cnx '{0}'", pStrConnectionStringEntryName));

                // Create the provider and the connection.
                DbProviderFactory pDbProviderfactory = null;
                // Any provider name other than Odbc, OleDb or OracleClient, including an empty
                // one, falls back to SqlClient, so a misspelt provider silently yields a SQL
                // Server connection.
                switch (pDbConnectionStringSetting.ProviderName)
                {
                    case "System.Data.Odbc":
                        pDbProviderfactory = System.Data.Odbc.OdbcFactory.Instance;
                        break;
                    case "System.Data.OleDb":
                        pDbProviderfactory = System.Data.OleDb.OleDbFactory.Instance;
                        break;
                    case "System.Data.OracleClient":
                        pDbProviderfactory = System.Data.OracleClient.OracleClientFactory.Instance;
                        break;
                    default:
                        pDbProviderfactory = System.Data.SqlClient.SqlClientFactory.Instance;
                        break;
                }

                if (null != pDbProviderfactory)
                {
                    this._DbConnection = pDbProviderfactory.CreateConnection();
                    this._DbConnection.ConnectionString = pDbConnectionStringSetting.ConnectionString;
                }
                else
                    throw new cDatabaseAccessException(string.Format("Cannot create Database ProviderFactory '{0}' for cnx '{1}'",
                        pDbConnectionStringSetting.ProviderName, pStrConnectionStringEntryName));

                // The base class is initialised only once the connection object exists and has its
                // connection string.
                base.Init(pDbConnectionStringSetting.ConnectionString, pDatabaseProductType);
                _DbConnectionString = pStrConnectionStringEntryName;
            }
            catch (Exception ex)
            {
                // On any failure the base is reset with an empty name and the connection dropped,
                // so a failed Init never leaves a half-built connection behind; the original
                // exception text is kept in the message.
                base.Init(string.Empty, pDatabaseProductType);
                this._DbConnection = null;
                throw new cDatabaseAccessException( string.Format("An error occured during connection creation for '{0}' : \r\n\r\n {1}",
                    pStrConnectionStringEntryName, ex.ToString()));
            }
        }
        #endregion Init
    }
}
