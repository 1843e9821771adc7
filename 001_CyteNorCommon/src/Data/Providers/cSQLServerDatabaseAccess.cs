/*
 * Creates the SQL Server connection for the provider layer and turns any failure into a
 * cDatabaseAccessException.
 */
using System;

using System.Data.SqlClient;


namespace CyteNor.Common.Data.Providers
{
    internal class cSQLServerDatabaseAccess : cDatabaseAccess
    {
        public override void Init(string pStrConnectionString, DatabaseProductType pDatabaseProductType)
        {
            try
            {
                // The connection must exist before base.Init, which then sets the stored
                // connection string on it.
                _DbConnection = new SqlConnection(pStrConnectionString);
                base.Init(pStrConnectionString, pDatabaseProductType);
            }
            catch (Exception ex)
            {
                // On failure the stored settings are reset with an empty connection string and the
                // connection is dropped; the error thrown then carries the full text of the
                // original exception.
                base.Init(string.Empty, pDatabaseProductType);
                _DbConnection = null;

                throw new cDatabaseAccessException("An error occured during connection creation : \r\n\r\n" + ex.ToString());
            }
        }
     }
}
