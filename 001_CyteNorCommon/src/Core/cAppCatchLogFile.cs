/*
 * Provides a process-wide log that is enabled from the start and writes to a fixed file name in
 * the user's ApplicationData folder, with exception traces serialised through a per-instance lock.
 * Also declares the abstract holder for the business-layer root: subclasses implement Add and Get
 * and register through setInstance, which sets the static Current.
 */
using System;

namespace CyteNor.Common.Core
{
    public class cAppCatchLogFile: cLogFile
    {
        protected static cAppCatchLogFile _CurrentAppStackLog = null;

        /// <summary>
        /// Created on first access without a lock. This is separate from cLogFile.Current, which
        /// keeps its own static field.
        /// </summary>
        public static cAppCatchLogFile Current
        {
            get
            {
                if (_CurrentAppStackLog == null)
                {
                    _CurrentAppStackLog = new cAppCatchLogFile();
                }
                return _CurrentAppStackLog;
            }
        }
       
        protected const string CST_STR_LOG_FILE_NAME = "CyteNor.Teleacte.Catch.log.txt";
        protected static string _strFilePathCatchLog = string.Empty;
        private static string strFilePathCatchLog
        {
            get 
            {
                if (string.IsNullOrEmpty(_strFilePathCatchLog))
                {
                    // Built once and cached: the ApplicationData folder, a backslash, then the
                    // fixed file name.
                    _strFilePathCatchLog = string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CST_STR_LOG_FILE_NAME);
                }
                return _strFilePathCatchLog; 
            }
        }
   
        private object _objLock = new object();
        /// <summary>
        /// Constructor.
        /// </summary>
        internal cAppCatchLogFile()
            : base(strFilePathCatchLog)
        {
            this.bolEnable = true;
        }

        /// <summary>
        /// Hides the base method instead of overriding it, so the lock applies only when the call
        /// is made through a cAppCatchLogFile reference.
        /// </summary>
        public void Trace(Exception pExc)
        {
            lock (_objLock)
            {
                //[---
                base.Trace(pExc);
            }
        }
    }

    /// <summary>
    /// Classe abstraite du Container retournant une instance de la couche Bo
    /// Nécessité de renvoyer l'instance racine de la couche métier
    /// </summary>
    public abstract class cAppBoFolderFactoryBase
    {
        private static cAppBoFolderFactoryBase _Current;

        public abstract void Add(IApplicationBoFolderBase AppBoFolder);
        public abstract IApplicationBoFolderBase Get();
        /// <summary>
        /// Méthode statique retournant l'instance ssingleton permettant de retourner l'instance racine de la couche métier
        /// </summary>
        public static cAppBoFolderFactoryBase Current
        {
            // Stays null until a subclass registers through setInstance or a caller assigns it.
            get { return _Current; }
            set { _Current = value; }
        }
 
        protected static void setInstance(cAppBoFolderFactoryBase pAppBoFolderFactory)
        {
            Current = pAppBoFolderFactory;
        }
    }
}
