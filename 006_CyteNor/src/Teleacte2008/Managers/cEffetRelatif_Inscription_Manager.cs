/*
 * Declares the manager class cEffetRelatif_Inscription_Manager, which has no members.
 */
namespace CyteNor.Teleacte2008.Managers
{
    public class cEffetRelatif_Inscription_Manager
    {

    }
}
