using CyteNor.Common.Data;

namespace CyteNor
{
    /// <summary>
    /// Fournisseur des sources de données de l'application, que GetPersistenceBase() renvoie.
    /// Chaque source est créée à sa première lecture, à partir des paramètres de connexion
    /// (CyteNor.Common.dll.config).
    /// </summary>
    public class cDataSourceProvider : IDataSourceProviderBase
    {
        #region Fields
        /// <summary>
        /// Instance partagée par l'application.
        /// </summary>
        public static readonly cDataSourceProvider Current = new cDataSourceProvider();

        private ILocationDataSource _LocationDataSource = null;
        private IParamsDataSource _ParamsDataSource = null;
        #endregion Fields

        #region IDataSourceProviderBase members
        public ILocationDataSource LocationDataSource
        {
            get
            {
                if (_LocationDataSource == null)
                    _LocationDataSource = new cLocationDataSource();
                return _LocationDataSource;
            }
        }

        public IParamsDataSource ParamsDataSource
        {
            get
            {
                if (_ParamsDataSource == null)
                    _ParamsDataSource = new cParamsDataSource();
                return _ParamsDataSource;
            }
        }

        /// <summary>
        /// Aucune partie du programme ne lit les sources suivantes.
        /// </summary>
        public IConservHypothequeDataSource ConservHypothequeDataSource
        {
            get { return null; }
        }

        public ILibeliDataSource LibeliDataSource
        {
            get { return null; }
        }

        public IFolderDataSource FolderDataSource
        {
            get { return null; }
        }
        #endregion IDataSourceProviderBase members
    }
}
