/*
 * Reads study parameters through the base data source, which is created with
 * DatabaseProductType.PARAMS. ModeInternational runs one parameterised query on every read.
 * Reading NomPaysDefaut or CodePaysDefaut always throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using CyteNor.Common.Data;

namespace CyteNor
{
    /// <summary>
    /// Paramètres de l'étude, lus dans la table parametre_etude (booléens en 'O' / 'N').
    /// </summary>
    public class cParamsDataSource : cGenericDataSourceBase, IParamsDataSource
    {
        #region Constructor
        public cParamsDataSource()
            : base(DatabaseProductType.PARAMS)
        {
        }
        #endregion Constructor

        #region IParamsDataSource members
        public bool ModeInternational
        {
            get
            {
                // The name is bound to the "?" placeholder as a positional ODBC parameter. The
                // query runs again on each get, and the result is not cached.
                DataTable dtbValeur = AccessExecReader("SELECT valeur FROM parametre_etude WHERE nom = ?",
                    new List<object> { new OdbcParameter(string.Empty, "ModeInternational") });
                // Returns false when no row matches or when the first column is not a string. Only
                // an exact "O" gives true, so "o" and "N" both give false.
                return dtbValeur.Rows.Count > 0 && string.Equals(dtbValeur.Rows[0][0] as string, "O");
            }
        }

        public string NomPaysDefaut
        {
            get { throw new NotSupportedException("cParamsDataSource.NomPaysDefaut n'est appelé par aucune partie du programme."); }
        }

        public string CodePaysDefaut
        {
            get { throw new NotSupportedException("cParamsDataSource.CodePaysDefaut n'est appelé par aucune partie du programme."); }
        }
        #endregion IParamsDataSource members
    }
}
