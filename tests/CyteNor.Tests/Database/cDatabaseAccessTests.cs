/*
 * Runs queries against the test database over ODBC. The static constructor of cTestDatabase copies
 * the test config beside CyteNor.Common.dll and then reads the connection string from it. That
 * copy must exist before any data source reads its assembly settings. The tests cover direct ODBC
 * access, transactions that roll back or commit, and the exception raised by a bad query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using CyteNor.Common;
using CyteNor.Common.Data;
using Xunit;

namespace CyteNor.Tests.Database
{
    /// <summary>
    /// Puts the test settings where AssemblySettings reads them, beside CyteNor.Common.dll, once
    /// before the first data source is built.
    /// </summary>
    internal static class cTestDatabase
    {
        /// <summary>
        /// Read from the DefaultDatabaseConnectionString key of the copied config.
        /// </summary>
        public static readonly string ConnectionString;

        static cTestDatabase()
        {
            // CodeBase is a file URI, and LocalPath turns it into a plain path for Path and File
            // calls.
            string strDir = Path.GetDirectoryName(new Uri(typeof(cTestDatabase).Assembly.CodeBase).LocalPath);
            // Overwrite is true, so a copy left by an earlier run is replaced.
            File.Copy(Path.Combine(strDir, "Data/Database/CyteNor.Common.dll.config"),
                new Uri(typeof(cGenericDataSourceBase).Assembly.CodeBase).LocalPath + AssemblySettings.SUFFIX_FILE_NAME, true);
            ConnectionString = (string)new AssemblySettings(typeof(cGenericDataSourceBase).Assembly).Items["DefaultDatabaseConnectionString"];
        }

        public static cGenericDataSourceBase NewDataSource()
        {
            return new cGenericDataSourceBase(DatabaseProductType.ACTE);
        }

        /// <summary>
        /// Each value becomes an unnamed OdbcParameter. ODBC binds these by position to the ?
        /// markers, so the order of values must match the query.
        /// </summary>
        public static List<object> Params(params string[] pStrValues)
        {
            List<object> lstParams = new List<object>();
            foreach (string strValue in pStrValues)
                lstParams.Add(new OdbcParameter(string.Empty, strValue));
            return lstParams;
        }
    }

    public class cDatabaseAccessTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own data source.
        /// </summary>
        private readonly cGenericDataSourceBase _DataSource = cTestDatabase.NewDataSource();

        private string ParamValue(string pStrNom)
        {
            DataTable dtb = _DataSource.AccessExecReader("SELECT valeur FROM parametre_etude WHERE nom = ?", cTestDatabase.Params(pStrNom));
            // Returns null when no row has that name.
            return dtb.Rows.Count == 0 ? null : (string)dtb.Rows[0][0];
        }

        [Fact]
        public void OdbcAccessRunsQueriesAndParameterisedChanges()
        {
            IDatabaseAccess dba = cDatabaseAccessBuilder.CreateDatabaseAccess(cDatabaseAccessBuilder.ConvertString2DatabaseAccessType("ODBC"), cTestDatabase.ConnectionString, DatabaseProductType.ACTE);
            dba.Connect();
            try
            {
                Assert.Equal("FRANCE", dba.ExecReader("SELECT lil1li FROM pays WHERE codins = ?", cTestDatabase.Params("99100")).Rows[0][0]);
                dba.ExecNonQuery("CREATE TEMP TABLE essai (nom VARCHAR(20))");
                // Passing the value as a parameter carries the apostrophe and the accented letters
                // without any quoting. The result is the number of rows affected.
                Assert.Equal(1, dba.ExecNonQuery("INSERT INTO essai VALUES (?)", cTestDatabase.Params("L'Haÿ-les-Roses")));
                Assert.Equal("L'Haÿ-les-Roses", dba.ExecReader("SELECT nom FROM essai").Rows[0][0]);
            }
            finally
            {
                dba.Disconnect();
            }
        }

        [Fact]
        public void TransactionIsCommittedOrRolledBack()
        {
            _DataSource.BeginTransaction();
            _DataSource.AccessExecNonQuery("UPDATE parametre_etude SET valeur = ? WHERE nom = 'ModeInternational'", cTestDatabase.Params("O"));
            // Inside the transaction, the same data source already sees its own uncommitted
            // update.
            Assert.Equal("O", ParamValue("ModeInternational"));
            _DataSource.RollbackTransaction();
            // After the rollback the stored value is back to "N".
            Assert.Equal("N", ParamValue("ModeInternational"));

            _DataSource.BeginTransaction();
            _DataSource.AccessExecNonQuery("INSERT INTO parametre_etude VALUES (?, ?)", cTestDatabase.Params("EssaiTransaction", "O"));
            _DataSource.CommitTransaction();
            try
            {
                Assert.Equal("O", ParamValue("EssaiTransaction"));
            }
            finally
            {
                // The committed row is deleted afterwards, so later runs can insert it again.
                _DataSource.AccessExecNonQuery("DELETE FROM parametre_etude WHERE nom = ?", cTestDatabase.Params("EssaiTransaction"));
            }
        }

        [Fact]
        public void BadQueryRaisesDatabaseAccessException()
        {
            // An unknown table raises the library's own exception type.
            Assert.Throws<cDatabaseAccessException>(() => _DataSource.AccessExecReader("SELECT * FROM table_absente"));
            // The connection is given back: the next query runs.
            Assert.Equal("N", ParamValue("ModeInternational"));
        }
    }
}
