/*
 * Declares fourteen members numbered 0 to 13 by declaration order. The default is
 * ACTIVITES_MEDICALES, while INCONNU is 8, so an unset field does not read as INCONNU.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eUsageLocal
    {
        ACTIVITES_MEDICALES,
        ADMINISTRATION_SERVICE_PUBLIC,
        ATELIER_ACTIVITE_ARTISANALE,
        BUREAU,
        CINEMA_THEATRE_SPECTACLE,
        COMMERCE_MAGASIN_BOUTIQUE,
        ENTREPOT_GARDE_MEUBLES,
        HOTEL_RESTAURANT,
        INCONNU,
        MIXTE_PROFESSIONNEL_HABITATION,
        MULTI_PROFESSIONNEL,
        PARKING_COLLECTIF,
        RESIDENCE_SERVICE,
        STATION_SERVICE_GARAGE
    }
}
