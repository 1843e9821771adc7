namespace CyteNor.Common.Exceptions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Classe des Exceptions contrôlées de Télétactes de manière unitaire 0...N cTeleActeException
    /// </summary>
    public class cTeleacteException : Exception
    {
        #region Classes internes
        /// <summary>
        /// The enum values match the indexes in strValueCodes: UnDefine is 0 and Internal is 1.
        /// </summary>
        public enum ValueCodes
        {
            UnDefine,
            Internal,
        }
        #endregion

        #region Attributs
        /// <summary>
        /// Public and static, so any caller can replace these shared messages.
        /// </summary>
        public static string[] strValueCodes = new string[] { "Erreur inconnue", "Erreur programme interne" };

        private const string _cstStrLineSymbol = @"\_";

        /// <summary>
        /// code associé au message d'erreur de cette instance
        /// </summary>
        private UInt32 _uiErrorCode;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructeur avec code et message d'erreur
        /// </summary>
        /// <param name="uiErrorCode"></param>
        /// <param name="pStrErrorString"></param>
        public cTeleacteException(UInt32 uiErrorCode, string pStrErrorString):base(pStrErrorString)
        {
            _uiErrorCode=uiErrorCode;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Construit l'exception correspondant au code dans la liste des messages
        /// </summary>
        /// <param name="pUinValueCode"></param>
        /// <param name="pStrValueCodes"></param>
        /// <returns></returns>
        public static cTeleacteException GetException(UInt32 pUinValueCode, string[] pStrValueCodes)
        {
            string strMessageError = null;
            // A null table or an out-of-range code gives code 1 (Internal), with a message naming
            // the requested code.
            UInt32 Uiresult = 1;

            if (pStrValueCodes == null)
            {
                strMessageError = string.Format("Empty pStrValueCodes array ErrorCode({0})", pUinValueCode);
            }
            else if (pUinValueCode >= pStrValueCodes.Length)
            {
                strMessageError = string.Format("GetException Out of range parameter ErrorCode({0})", pUinValueCode);
            }
            else
            {
                Uiresult = pUinValueCode;
                strMessageError = pStrValueCodes[pUinValueCode];
            }

            return new cTeleacteException(Uiresult, strMessageError);
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// code associé au message d'erreur de cette instance
        /// </summary>
        public UInt32 ErrorCode
        {

            get { return _uiErrorCode; }
            set { _uiErrorCode = value; }
        }

        /// <summary>
        /// Propriétes de la classe retournant le code de erreur indéterminé
        /// </summary>
        public static cTeleacteException UnDefine
        {
            get
            {
                // Builds a new exception on each read, with code 0 from strValueCodes.
                return GetException(0, strValueCodes);
            }
        }
        #endregion

        #region Methodes static utilitaires

        /// <summary>
        /// fusionne toutes les erreurs d'une liste en existante
        /// </summary>
        /// <param name="pLstContaining"></param>
        /// <param name="pStrExceptionGroupTitle"></param>
        /// <param name="lstContent"></param>
        public static void BuildCascadedErrorList(ref List<cTeleacteException> pLstContaining, string pStrExceptionGroupTitle, List<cTeleacteException> lstContent)
        {
            // Both lists must be non-null. Each error is copied with its code into the containing
            // list.
            foreach (cTeleacteException myException in lstContent)
            {
                pLstContaining.Add(new cTeleacteException(myException.ErrorCode, string.Format("{0}", myException.Message, pStrExceptionGroupTitle)));
            }
        }
        #endregion
    }
}
