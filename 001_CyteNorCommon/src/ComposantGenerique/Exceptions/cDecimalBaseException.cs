namespace CyteNor.Common.ComposantGenerique.Exceptions
{
    using CyteNor.Common.Exceptions;

    /// <summary>
    /// Classe d'exceptions
    /// </summary>
    public class cDecimalBaseException : cExceptionBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur avec données
        /// </summary>
        /// <param name="pIType">Type de l'exception</param>
        public cDecimalBaseException(int pIType) : base(pIType) { }

        /// <summary>
        /// Constructeur avec données
        /// </summary>
        /// <param name="piTYpe">Type de l'exception</param>
        /// <param name="pStrValuesRequired">Description de l'exceptino</param>
        public cDecimalBaseException(int piTYpe, string pStrValuesRequired) : base(piTYpe, pStrValuesRequired) { }
        #endregion
    }
}
