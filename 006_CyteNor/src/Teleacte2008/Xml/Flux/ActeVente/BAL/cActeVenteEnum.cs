/*
 * Declares an empty class with no state whose constructor does nothing.
 */
namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL
{
    public class cActeVenteEnum
    {

       
        public cActeVenteEnum()
        {
            
        }
    }
    
}
