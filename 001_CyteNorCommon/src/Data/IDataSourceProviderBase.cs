/*
 * Groups the five data-source interfaces behind one provider, each reached through its own
 * read-only property.
 */
namespace CyteNor.Common.Data
{
  public interface IDataSourceProviderBase
  {
    IConservHypothequeDataSource ConservHypothequeDataSource
    {
      get;
    }

    ILocationDataSource LocationDataSource
    {
      get;
    }

    ILibeliDataSource LibeliDataSource
    {
      get;
    }

    IParamsDataSource ParamsDataSource
    {
      get;
    }

    IFolderDataSource FolderDataSource
    {
      get;
    }
  }
}
