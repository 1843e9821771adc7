namespace CyteNor.Common.WCF.ExceptionHandler
{
    /// <summary>
    /// Codes des erreurs de mise en forme d'un acte (tables, styles, références de formalités),
    /// portés par cExceptionBase.I32Type pour situer une erreur dans l'arbre des messages.
    /// </summary>
    public enum EcoExceptionType
    {
        NON_DEFINI = 0,
        CELLULE,
        CELLULE_REQUIRED,
        COLONNE,
        COLONNE_REQUIRED,
        LIGNE,
        LIGNE_REQUIRED,
        PARAGRAPHE_TABLE,
        MODELE_STYLE,
        INSCRIPTION_INITIALE,
        REFERENCE_FORMALITE,
        RENOUVELLEMENT_INSCRIPTION
    }
}
