/*
 * An empty class that holds no state and has only a parameterless constructor.
 */
namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    public class cDSParagraphe
    {
        public cDSParagraphe()
        {
        }


    }
}
