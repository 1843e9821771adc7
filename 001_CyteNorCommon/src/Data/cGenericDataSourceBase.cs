/*
 * Runs queries through an IDatabaseAccess built from this assembly's settings. Each Exec call
 * connects on demand, runs the query, and disconnects in a finally block unless a transaction is
 * open. BeginTransaction connects and leaves the connection open, and CommitTransaction or
 * RollbackTransaction end it and disconnect, so statements between them share one connection.
 * Errors are logged through cLogFile and rethrown as cDatabaseAccessException, with the query text
 * for Exec calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace CyteNor.Common.Data
{
    public class cGenericDataSourceBase : IGenericDataSourceBase
    {
        #region Fields
        /// <summary>
        /// Protected so subclasses can use it; CreateDbConnection fills it, and AssumeDbConnection
        /// builds it again if it is null.
        /// </summary>
        protected IDatabaseAccess _iDbAccessObject = null;
        /// <summary>
        /// Set once the settings have been read in CreateDbConnection; the finalizer checks it.
        /// </summary>
        private bool _bolStandAlone = false;
        private DatabaseProductType _dbType = DatabaseProductType.ACTE;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Calls the virtual CreateDbConnection, so an override runs before the derived constructor
        /// body. Missing settings or a failed creation throw cDatabaseAccessException from here.
        /// </summary>
        public cGenericDataSourceBase(DatabaseProductType pDatabaseProductType)
        {
            this._dbType = pDatabaseProductType;
            CreateDbConnection();
        }

        /// <summary>
        /// Only clears the reference; it does not disconnect.
        /// </summary>
        ~cGenericDataSourceBase()
        {
            if (_bolStandAlone && _iDbAccessObject != null)
            {
                _iDbAccessObject = null;
            }
        }
        #endregion Constructor

        #region internal accessors

        internal IDatabaseAccess Connection
        {
            get
            {
                return _iDbAccessObject;
            }
        }
        #endregion internal accessors

        #region IGenericDataSourceBase members
        public DataTable AccessExecReader(string pStrQuery)
        {
            return this.AccessExecReader(pStrQuery, null);
        }

        /// <summary>
        /// pQueryParams may be null, as the single-argument overload passes. A failure is logged
        /// and rethrown with the query in the message.
        /// </summary>
        public DataTable AccessExecReader(string pStrQuery, List<object> pQueryParams)
        {
            DataTable pResult = null;
            try
            {
                AssumeDbConnection();
                pResult = _iDbAccessObject.ExecReader(pStrQuery, pQueryParams);
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException(string.Format("Erreur durant l'exécution de la requête {0} :\r\n{1}", pStrQuery, ex));
            }
            finally
            {
                // Runs on success and on failure; while a transaction is open, the connection
                // stays open for the next statement.
                if (!_iDbAccessObject.bolIsInTransaction)
                    CloseDbConnection();
            }
            return pResult;
        }

        public int AccessExecNonQuery(string pStrQuery)
        {
            return this.AccessExecNonQuery(pStrQuery, null);
        }
        public virtual int AccessExecNonQuery(string pStrQuery, List<object> pQueryParams)
        {
            int pResult = -1;
            try
            {
                AssumeDbConnection();
                pResult = _iDbAccessObject.ExecNonQuery(pStrQuery, pQueryParams);
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException(string.Format("Erreur durant l'exécution de la requête {0} :\r\n{1}", pStrQuery, ex));
            }
            finally
            {
                if (!_iDbAccessObject.bolIsInTransaction)
                    CloseDbConnection();
            }
            return pResult;
        }

        /// <summary>
        /// Same connect, run and close pattern, with no parameter list; the id comes from
        /// ExecNonQueryAndGetLastId.
        /// </summary>
        public long AccessExecNonQueryAndGetLastId(string pStrQuery)
        {
            long pResult = -1;
            try
            {
                AssumeDbConnection();
                pResult = _iDbAccessObject.ExecNonQueryAndGetLastId(pStrQuery);

            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException(string.Format("Erreur durant l'exécution de la requête {0} :\r\n{1}", pStrQuery, ex));
            }
            finally
            {
                if (!_iDbAccessObject.bolIsInTransaction)
                    CloseDbConnection();
            }
            return pResult;
        }

        /// <summary>
        /// There is no finally here, because the connection must stay open for the statements and
        /// the Commit or Rollback that follow.
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                AssumeDbConnection();
                _iDbAccessObject.BeginTransaction();

            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException(string.Format("BeginTransaction failed :\r\n{0}", ex));
            }
        }

        /// <summary>
        /// Does not connect first, so it relies on the connection opened by BeginTransaction; it
        /// disconnects whether or not the commit succeeds.
        /// </summary>
        public void CommitTransaction()
        {
            try
            {
                _iDbAccessObject.CommitTransaction();
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException(string.Format("CommitTransaction :\r\n{0}", ex));
            }
            finally
            {
                CloseDbConnection();
            }
        }

        /// <summary>
        /// As in CommitTransaction, the connection is closed even when the rollback throws.
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                _iDbAccessObject.RollbackTransaction();
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException(string.Format("RollbackTransaction :\r\n{0}", ex));
            }
            finally
            {
                CloseDbConnection();
            }
        }

        #endregion IGenericDataSourceBase members

        #region Private methods
        /// <summary>
        /// Connection failures are only logged, not thrown, so the error surfaces from the query
        /// call that follows.
        /// </summary>
        private void AssumeDbConnection()
        {
            if (null == _iDbAccessObject)
            {
                CreateDbConnection();
            }

            if (null != _iDbAccessObject)
            {
                try
                {
                    if (!_iDbAccessObject.IsConnected)
                    {
                        _iDbAccessObject.Connect();
                    }
                }
                catch (Exception ex)
                {

                    cLogFile.Current.Trace("cannot connect to database : {0}", ex);
                }
            }
            else
            {
                cLogFile.Current.Trace("cannot connect to databse because _iDbAccessObject is null");
            }
        }

        /// <summary>
        /// Disconnects only if connected. Errors are logged and not thrown, so a finally block
        /// calling this does not replace the query's own exception.
        /// </summary>
        private void CloseDbConnection()
        {
            if (null != _iDbAccessObject)
            {
                try
                {
                    if (_iDbAccessObject.IsConnected)
                    {
                        _iDbAccessObject.Disconnect();
                    }
                }
                catch (Exception ex)
                {

                    cLogFile.Current.Trace("cannot disconnect from database : {0}", ex);
                }
            }
            else
            {
                cLogFile.Current.Trace("cannot disconnect from databse because _iDbAccessObject is null");
            }
        }

        /// <summary>
        /// Reads DefaultDatabaseProvider and DefaultDatabaseConnectionString from the settings of
        /// the assembly that holds this class and converts the provider name. It then asks
        /// cDatabaseAccessBuilder for an access object of that kind for _dbType. A missing or
        /// unusable setting throws before _bolStandAlone is set.
        /// </summary>
        protected virtual void CreateDbConnection()
        {
            Assembly pAssembly = Assembly.GetAssembly(typeof(cGenericDataSourceBase));
            AssemblySettings pSettings = new AssemblySettings(pAssembly);

            // our out of the box default values
            cDatabaseAccessBuilder.DatabaseAccessType pDefaultDatabaseAccessType = cDatabaseAccessBuilder.DatabaseAccessType.ODBC;
            string pStrDefaultConnectionString = string.Empty;
            string pStrtypeAccesBD;

            try
            {
                // try to get the values from the configuration file (which we developer should supply in each project we use the library in)
                pStrtypeAccesBD = (string)pSettings.Items["DefaultDatabaseProvider"];
                pDefaultDatabaseAccessType = cDatabaseAccessBuilder.ConvertString2DatabaseAccessType(pStrtypeAccesBD);
                pStrDefaultConnectionString = (string)pSettings.Items["DefaultDatabaseConnectionString"];
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException("Fichier de configuration de la base de données ne contient pas les informations nécessaires.");
            }

            _bolStandAlone = true;
            // create the connection object
            try
            {
                // Creation failures are logged and rethrown with the full original exception text.
                _iDbAccessObject = cDatabaseAccessBuilder.CreateDatabaseAccess(pDefaultDatabaseAccessType, pStrDefaultConnectionString, _dbType);
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex);
                throw new cDatabaseAccessException("Impossible d'ouvrir une connection avec la base de données.\r\n \r\n" + ex.ToString());
            }
        }
        #endregion Private methods
    }
}
