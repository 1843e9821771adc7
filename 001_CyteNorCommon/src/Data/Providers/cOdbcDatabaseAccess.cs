using System;
using System.Data.Odbc;

namespace CyteNor.Common.Data.Providers
{
    /// <summary>
    /// Fournisseur de services d'accès à la base de données via ODBC
    /// </summary>
    class cOdbcDatabaseAccess : cDatabaseAccess
    {
        /// <summary>
        /// Initialise les objets d'accès aux données (permet d'utiliser un setting connection string personnalisé)
        /// </summary>
        public override void Init(string pStrConnectionString, DatabaseProductType pDatabaseProductType)
        {
            try
            {
                // The connection is created before the base Init. If it throws, the base is reset
                // with an empty string and the connection is dropped, and the full original error
                // text goes into the message.
                _DbConnection = new OdbcConnection(pStrConnectionString);

                base.Init(pStrConnectionString, pDatabaseProductType);
            }
            catch (Exception e) 
            {
                base.Init(string.Empty, pDatabaseProductType);
                _DbConnection = null;

                throw new cDatabaseAccessException("An error occured during connection creation : \r\n\r\n" + e.ToString());
            }
        }
    }
}
