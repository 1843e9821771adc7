using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    /// <summary>
    /// Interface des données à analyser pour le contrôle cohérence.
    /// </summary>
    public interface IDataToAnalyze
    {
        /// <summary>
        /// Méthode permettant d'avoir une valeur non null.
        /// </summary>
        /// <returns></returns>
        bool IsValid();

        #region Propriétés

        string StrFormatedValueToDisplay { get; }

        object Tag { get; }

        string StrTitle { get; }

        #endregion Propriétés
    }
}
