using System;
using System.Data.OracleClient;

namespace CyteNor.Common.Data
{
    /// <summary>
    /// Générique pour toutes les erreurs d'accès à la base de données
    /// </summary>
    public class cDatabaseAccessException : Exception
    {
        /// <summary>
        /// Only a message is kept, with no inner exception, so any cause must be carried in the
        /// text.
        /// </summary>
        public cDatabaseAccessException(string pStrErrorMessage)
            : base(pStrErrorMessage)
        {
        }
    }
}
