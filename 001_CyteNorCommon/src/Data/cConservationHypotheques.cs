namespace CyteNor.Common.Data
{
    /// <summary>
    /// Représente un service de publication à la conservation des hypothèques
    /// </summary>
    public class cConservationHypotheques
    {
        /// <summary>
        /// Constructeur de base
        /// </summary>
        /// <param name="pStrSagesCode"></param>
        /// <param name="pStrName"></param>
        /// <param name="pBolCodeSorted"></param>
        public cConservationHypotheques(string pStrSagesCode, string pStrName, bool pBolCodeSorted)
            : this (pStrSagesCode, pStrName, pBolCodeSorted, true)
        {
            
        }


        #region private attributes
        private bool _bolCodeSorted = false;
        private string _strName = null;
        private string _strSagesCode = null;
        private bool _bolShowCode = true;
        #endregion

        #region public attributes
        #endregion

        #region public methods
        /// <summary>
        /// Constructeur
        /// </summary>
        public cConservationHypotheques(string pStrSagesCode, string pStrName, bool pBolCodeSorted, bool pBolShowCode)
        {
            _strName = pStrName;
            _strSagesCode = pStrSagesCode;
            _bolCodeSorted = pBolCodeSorted;
            _bolShowCode = pBolShowCode;
        }
        #endregion

        #region assesseurs
        /// <summary>
        /// Indique si le Code Sages est affiché en tête
        /// </summary>
        public bool bolCodeSorted
        {
            get { return _bolCodeSorted; }
            set { _bolCodeSorted = value; }
        }

        /// <summary>
        /// Nom du bureau à afficher
        /// </summary>
        public string strName
        {
            get { return _strName; }
        }

        /// <summary>
        /// Code SAGES
        /// </summary>
        public string strSagesCode
        {
            get { return _strSagesCode; }
        }
        #endregion

        /// <summary>
        /// Overload du ToString
        /// </summary>
        /// <returns>Nom + , + code Sages</returns>
        public override string ToString()
        {
            // A null name or a null code gives the placeholder text, and this check comes before
            // the empty check.
            if (null == _strName || null == _strSagesCode  )
            {
                return "<NOM DE BUREAU INCORRECT !>";
            }
            // Only when both are empty is the result empty. If just one is empty, it still goes
            // through the formats below.
            if( string.IsNullOrEmpty(_strName) && string.IsNullOrEmpty(_strSagesCode))
            {
                return string.Empty;
            }
            // When the code is hidden, the bolCodeSorted order does not matter.
            if (!_bolShowCode ) return _strName;
            if (_bolCodeSorted)
            {
                // For code "123" and name "X", this gives "123 X". The other branch gives "X
                // (123)".
                return _strSagesCode + " " + _strName;
            }
            else
            { 
                return _strName + " (" + _strSagesCode + ")"; 
            }
        }
    }
}
