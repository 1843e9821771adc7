namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Messages de contrôle d'une personne physique partie à l'acte.
    /// </summary>
    public static class cPersonne_Physique_Type_Label
    {
        public const string PERSONNEPHYSIQUETYPEADRESSE = "Au moins une adresse doit être spécifiée pour la personne physique.";
    }

    /// <summary>
    /// Messages de contrôle d'une personne morale partie à l'acte.
    /// </summary>
    public static class cPersonne_Morale_Type_Label
    {
        public const string PERSONNEMORALETYPEADRESSE = "L'adresse du siège de la personne morale doit être spécifiée.";
    }
}
