/*
 * Declares nine members numbered 0 to 8. An unset value reads as ADMINISTRATION, since INCONNU is
 * 6.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eUsageTerrain
    {
        ADMINISTRATION,
        COLLECTIF_HABITATION,
        COLLECTIF_MIXTE,
        CONSTRUCTIBLE_A_USAGE_PARKING,
        CONSTRUCTIBLE_HABITATION_MIXTE,
        CONSTRUCTIBLE_PROFESSIONNEL,
        INCONNU,
        LOISIR_CARAVANING,
        NON_CONSTRUCTIBLE
    }
}
