/*
 * Read-only access to the international-mode flag and the default country name and code.
 */
namespace CyteNor.Common.Data
{
  public interface IParamsDataSource : IGenericDataSourceBase
  {
    bool ModeInternational
    {
      get;
    }

    string NomPaysDefaut
    {
      get;
    }

    string CodePaysDefaut
    {
      get;
    }
  }
}
