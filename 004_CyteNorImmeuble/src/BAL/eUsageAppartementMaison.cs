/*
 * Four members numbered 0 to 3. The default is HABITATION, not INCONNU.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eUsageAppartementMaison
    {
        HABITATION,
        INCONNU,
        MIXTE_HABITATION_PROFESSIONNEL,
        PROFESSIONNEL
    }
}
