/*
 * Declares fourteen members numbered 0 to 13 by declaration order. The default value is therefore
 * ACTIVITES_MEDICALES rather than INCONNU, which is 7. Adding a member mid-list renumbers every
 * member after it.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eUsageImmeubleEntier
    {
        ACTIVITES_MEDICALES,
        ADMINISTRATION_SERVICE_PUBLIC,
        BUREAU,
        CINEMA_THEATRE_SPECTACLE,
        COMMERCE_MAGASIN_BOUTIQUE,
        HABITATION,
        HOTEL_RESTAURANT,
        INCONNU,
        MIXTE_PROFESSIONNEL_HABITATION,
        MULTI_PROFESSIONNEL,
        PARKING_COLLECTIF,
        PROFESSIONNEL,
        RESIDENCE_SERVICE,
        USINE_BATIMENT_INDUSTRIEL
    }
}
