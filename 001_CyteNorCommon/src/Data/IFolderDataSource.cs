using System.Collections.Generic;

namespace CyteNor.Common.Data
{
  public interface IFolderDataSource : IGenericDataSourceBase
  {
    #region Méthodes

    /// <summary>
    /// Construit la liste des documents appartenant à un dossier
    /// </summary>
    /// <param name="pStrNumFolder">Le numero du dossier</param>
    /// <returns>La liste des documents - null sir le dossier n'existe pas</returns>
    List<cFolderDocumentInfo> GetDocumentsFromFolder(string pStrNumFolder);
    #endregion
  }
}
