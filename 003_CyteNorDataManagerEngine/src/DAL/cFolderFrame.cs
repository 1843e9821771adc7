using System;
using System.Data.OleDb;
using CyteNor.Common;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// Représente l'objet trame sous la forme d'une classe .NET
    /// </summary>
    public class cFolderFrame
    {
        #region propriétés
        /// <summary>
        /// Frame code; holds no other state.
        /// </summary>
        private String _strCode;
        public String strCode
        {
            get { return _strCode; }
            set { _strCode = value; }
        }
        #endregion
    }
}
