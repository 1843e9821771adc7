namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Values 0 to 7 are set explicitly, so stored numbers keep their meaning. HasNoModification is
    /// 0, which also makes it the default of an unset field. A new member needs a new number, not a
    /// reused one.
    /// </summary>
    public enum ModificationType
    {
        /// <summary>
        /// Retour de l'interface: aucune modification
        /// </summary>
        HasNoModification=0,
        /// <summary>
        /// Retour d'interface: ajout personne
        /// </summary>
        HasNewPerson = 1, //ajout personne
        /// <summary>
        /// Retour d'interface: suppression personne
        /// </summary>
        HasRemovePerson = 2,//suppression personne
        /// <summary>
        /// Retour d'interface: changement dans une autre personne que celle associée au dossier
        /// </summary>
        HasDifferentPerson = 3,//changement dans une autre personne
        /// <summary>
        /// Retour d'interface: changement d'une valeur relative au dossier
        /// </summary>
        HasUpdatedValue = 4,//changement d'une valeur
        /// <summary>
        /// Retour d'interface: prefixe de la base
        /// </summary>
        HasDifferentQuality = 5,//préfixe de la base
        /// <summary>
        /// Retour d'interface: inversion dans l'ordre de la personne dans le dossier
        /// </summary>
        HasDifferentPresence = 6,//inversion dans l'ordre de la personne dans le dossier
        /// <summary>
        /// Retour d'interface: localisation des conjoints
        /// </summary>
        HasDifferentIntervConj = 7,//localisation des conjoints

    }
}
