/*
 * Abstract base of the person managers; an empty protected constructor keeps it from being
 * instantiated directly.
 */
using System.Windows.Forms;
using Cad =CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte2008.Managers
{
    public abstract class cPersonne_TypeBase_Manager
    {
        protected cPersonne_TypeBase_Manager()
        {

        }
     }
}
