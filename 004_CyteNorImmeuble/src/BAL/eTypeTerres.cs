/*
 * Declares thirteen members numbered 0 to 12 by declaration order. DRAINEES, at 0, is the default,
 * and inserting a member renumbers the ones after it.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eTypeTerres
    {
        DRAINEES,
        ETANG,
        FRICHES,
        INONDABLES,
        IRRIGABLES,
        JACHERES,
        LABOURABLES,
        LANDES,
        MARAIS,
        POINTS_EAU,
        POLYCULTURE,
        PRAIRIES,
        SPECIALISATION
    }
}
