using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.Odbc;
using System.Data.OleDb;

namespace CyteNor.Common.Data.Providers
{
	/// <summary>
	/// Keeps the connection string and product type so that fresh connections of the same provider
	/// can be built.
	/// </summary>
	public abstract class cDatabaseAccess : CyteNor.Common.Data.cDatabaseAccess
	{
        //[--- Informations connection
        protected string _strConnectionString;
        protected DatabaseProductType _enmDatabaseProductType;

		//[--- Connection (provider is taken away of the Connection object): the base's _DbConnection

		//[--- Methods
		public virtual IDbConnection Clone()
		{
			// Stays null when the connection is neither SQL Server, Oracle, ODBC nor OleDb.
			IDbConnection objNewConnection = null;

            if (_DbConnection is SqlConnection)
            {
                objNewConnection = new SqlConnection(_strConnectionString);
            }
            else if (_DbConnection is OracleConnection)
            {
				objNewConnection = new OracleConnection(_strConnectionString);
            }
            else if (_DbConnection is OdbcConnection)
            {
                objNewConnection = new OdbcConnection(_strConnectionString);
            }
            else if (_DbConnection is OleDbConnection)
            {
                objNewConnection = new OleDbConnection(_strConnectionString);
            }
            
            // Inits again with what Init was given, which puts the stored string back on the
            // existing connection as well.
            Init(ConnectionString, _enmDatabaseProductType);


			return objNewConnection;
		}

		public override void Init(string pStrConnectionString, DatabaseProductType pDatabaseProductType)
		{
            base.Init(pStrConnectionString, pDatabaseProductType);
            _strConnectionString = pStrConnectionString;
            _enmDatabaseProductType = pDatabaseProductType;

            if (_DbConnection != null)
            {
                _DbConnection.ConnectionString = _strConnectionString;
            }
		}
	}
}
