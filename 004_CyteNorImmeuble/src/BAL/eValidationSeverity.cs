/*
 * Two members: ERROR is 0 and therefore the default, and WARNING is 1.
 */
namespace CyteNor.Immeuble.BAL
{
    [System.Serializable]
    public enum eValidationSeverity
    {
        ERROR,
        WARNING
    }
}
