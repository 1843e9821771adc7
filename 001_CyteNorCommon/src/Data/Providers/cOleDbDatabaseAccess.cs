/*
 * Sets up an OleDb connection for the cDatabaseAccess base. If creating it or the base
 * initialisation throws, the base is initialised again with an empty connection string, the
 * connection is dropped, and a cDatabaseAccessException carrying the original error is thrown.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;

using CyteNor.Common.Data;

namespace CyteNor.Common.Data.Providers
{
    /// <summary>
    /// DatabaseAccessClass for access to an OleDb database
    /// </summary>
    internal class cOleDbDatabaseAccess : cDatabaseAccess
    {
        #region Init
        public override void Init(string pStrConnectionString, DatabaseProductType pDatabaseProductType)
        {
            try
            {
                _DbConnection = new OleDbConnection(pStrConnectionString);
                base.Init(pStrConnectionString, pDatabaseProductType);
            }
            catch (Exception ex)
            {
                base.Init(string.Empty, pDatabaseProductType);
                _DbConnection = null;
                throw new cDatabaseAccessException("An error occured during connection creation : \r\n\r\n" + ex.ToString());
            }
        }
        #endregion Init
    }
}
