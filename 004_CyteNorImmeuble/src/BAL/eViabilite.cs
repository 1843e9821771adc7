/*
 * Four members numbered 0 to 3. INCONNUE, at 0, is the default.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eViabilite
    {
        INCONNUE,
        NON_VIABILISABLE,
        VIABILISABLE,
        VIABILISE
    }
}
