namespace CyteNor.Common.Data
{
    /// <summary>
    /// Définit les différentes base de données a créer ou supprimer.
    /// </summary>
    public enum DatabaseProductType
    {
        /// <summary>
        /// Base de données acte.
        /// </summary>
        ACTE = 0,
        /// <summary>
        /// Base de données csp.
        /// </summary>
        COMPTA = 1,
        /// <summary>
        /// Base de données aco.
        /// </summary>
        ARCHIVE = 2,
        /// <summary>
        /// Base de données parametre.
        /// </summary>
        PARAMS = 3
    }

    /// <summary>
    /// Définit le type de requête à appliquer lors d'une demande d'identification
    /// </summary>
    public enum FieldSelectionFilter
    {
        /// <summary>
        /// le libelle doit être égal à
        /// </summary>
        EQUALS = 0,
        /// <summary>
        /// le libelle doit commencer par
        /// </summary>
        BEGINSWITH = 1,
        /// <summary>
        /// le libelle doit contenir
        /// </summary>
        CONTAINS = 2,
        /// <summary>
        /// le libelle doit terminer par
        /// </summary>
        ENDSWITH = 3,
        /// <summary>
        /// le libelle est alike
        /// </summary>
        EQUALS_LIKE = 4
    }
}
