namespace CyteNor.Common.Core
{
    /// <summary>
    /// Keeps a single root instance in one field, shared by every caller.
    /// </summary>
    public class cWebMultiUserAppBoFolderFactory: cAppBoFolderFactoryBase
    {
        //[--- Ne pas utiliser (ne peut pas fonctionner pour d'autres applications web utilisant le même pool de R3&R4....)
        private IApplicationBoFolderBase _Application = null;
        /// <summary>
        /// Méthode appelé lors du démarrage de l'application pour ajouter l'instance racine de la couche métier
        /// </summary>
        public override void Add(IApplicationBoFolderBase AppBoFolder)
        {
            _Application = AppBoFolder;
        }

        public override IApplicationBoFolderBase Get()
        {
            return _Application;
        }

        /// <summary>
        /// Registers an instance of this class.
        /// </summary>
        public static void CreateInsance()
        {
            setInstance(new cWebMultiUserAppBoFolderFactory());
        }    
    }
}
