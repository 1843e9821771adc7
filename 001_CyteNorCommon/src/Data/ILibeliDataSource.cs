using System;
using System.Collections.Generic;
using System.Data;
using CyteNor.Common.Exceptions;

namespace CyteNor.Common.Data
{
  public interface ILibeliDataSource : IGenericDataSourceBase
  {
    /// <summary>
    /// Retourne la liste des réels utilisateurs clercs
    /// </summary>
    /// <returns>Le dataTable  de la liste des clercs</returns>
    [Obsolete("Voir si on peut utiliser GetLibelliClercs() à la place")]
    DataTable GetRealUserClercs();
    /// <summary>
    /// Retourne le libellé de l'écriture comptable associé à la gérance de l'étude
    /// </summary>
    /// <returns>Le dataTable de Libeli correspondant à la gerance en cours</returns>
    DataTable GetLibeliGerance(string pStrCodeValue);

    DataTable GetCodeCre();

    /// <summary>
    /// Retourne la liste des dbData pour le code spécifié
    /// </summary>
    /// <param name="pStrCodeApplication">Le code d'application</param>
    /// <returns>La liste des dbData</returns>
    List<cLibeliData> GetLibelliByCodeApplicationCodeRapprochement(string pStrCodeApplication, string pStrCodeRapprochement);
    /// <summary>
    /// Retourne la liste des libelles clercs
    /// </summary>
    /// <returns>La liste des clercs</returns>
    List<cLibeliData> GetLibelliClercs();

    /// <summary>
    /// Retourne la liste des libelles clercs
    /// </summary>
    /// <returns>La liste des clercs</returns>
    List<cLibeliData> GetLibelliClercFromCode(string pStrCodeClerc);
    /// <summary>
    /// Retourne la liste des libelles notaires
    /// </summary>
    /// <returns>La liste des libelles notaire</returns>
    List<cLibeliData> GetLibelliNotaires();
    /// <summary>
    /// Retourne la liste des libelles notaires
    /// </summary>
    /// <returns>La liste des libelles notaire</returns>
    List<cLibeliData> GetLibelliNotaireFromCode(string pStrCodeNotaire);

    /// <summary>
    /// Retourne la liste de Libeli correspondant au code application en paramètre
    /// </summary>
    /// <param name="pStrCodeApplication">Code application</param>
    /// <returns>Liste de Libeli correspondant au code application passé en paramètre</returns>
    List<cLibeliData> GetLibelliByCodeApplication(string pStrCodeApplication);

    /// <summary>
    /// BuildList of Libelli Object from recordset
    /// </summary>
    /// <param name="pdteLibelli">reconrdset</param>
    /// <returns>List of Libeli</returns>
    List<cLibeliData> BuildList(DataTable pdteLibelli);

    /// <summary>
    /// Returns labels for the given forms code.
    /// </summary>
    List<cLibeliData> GetLibelliCodeForms(string pStrCodeForms);

    #region Pays
    List<cLibeliData> GetLibelliPays();
    /// <summary>
    /// Reccupère les civilité sage
    /// </summary>
    DataTable GetCiviliteCompta();
    #endregion // Pays
  }
}
