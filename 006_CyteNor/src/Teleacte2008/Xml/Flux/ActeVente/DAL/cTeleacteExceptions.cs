namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    /// <summary>
    /// Codes d'erreur des parties de l'acte de vente, donnés aux sous-éléments (i32ExceptionType)
    /// avant leur contrôle.
    /// </summary>
    public enum cTeleacteExceptions
    {
        NonDefinie = 0,
        Redacteur,
        PrixVente,
        Texte,
        Immeuble,
        DroitAcquereurTypeDroit
    }

    /// <summary>
    /// Libellés des messages de contrôle de l'acte de vente.
    /// </summary>
    public struct TypeLabelException
    {
        public const string msg_B_IdentifiantDroitAcq = "Identifiant de la partie acquéreur";
        public const string msg_B_TypeDroitAcq = "Le type de droit de l'acquéreur n'est pas valide.";
        public const string ResField = "Champ";
    }
}
