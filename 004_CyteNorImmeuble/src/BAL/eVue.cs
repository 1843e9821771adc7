/*
 * Four members numbered 0 to 3. The default is DEVALORISANTE, and INCONNUE is 1.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eVue
    {
        DEVALORISANTE,
        INCONNUE,
        NEUTRE,
        VALORISANTE
    }
}
