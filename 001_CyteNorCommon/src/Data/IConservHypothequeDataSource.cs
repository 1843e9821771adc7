/*
 * Declares the lookups for CH records and their bank details (RIB), keyed mainly by a Sages code,
 * with some searches by label, zip code or city name. Several searches come in overloads that add
 * FieldSelectionFilter arguments and a flag for skipping spaces and dashes. Transaction calls come
 * from IGenericDataSourceBase.
 */
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using CyteNor.Common.Exceptions;

namespace CyteNor.Common.Data
{
  public interface IConservHypothequeDataSource : IGenericDataSourceBase
  {
    DataTable GetCH();

    #region Sages
    DataTable GetCHFromSages(string strSagesCode, string strSagesLabel);
    /// <summary>
    /// Each overload adds arguments to the previous one: first one FieldSelectionFilter for each
    /// text criterion, then the flag for skipping spaces and dashes.
    /// </summary>
    DataTable GetCHFromSages(string strSagesCode, string strSagesLabel, FieldSelectionFilter pSagesFilter, FieldSelectionFilter pNameFilter);
    DataTable GetCHFromSages(string strSagesCode, string strSagesLabel, FieldSelectionFilter pSagesFilter, FieldSelectionFilter pNameFilter, bool pBolSkipSpacesAndDashes);
    DataTable GetCHFromZipCodeOrName(string pStrZipCode, string pStrCityName, string pStrLanguage, string pStrBureauType);
    #endregion

    #region Rib
    /// <summary>
    /// Results come back through ref strings, so the caller must assign each variable, even to
    /// null, before making the call.
    /// </summary>
    bool GetRibDematerialiseFormSages(string pStrSagesCode, ref string pStrTitulaire, ref string pStrCBanq, ref string pStrCGuich, ref string pStrAccountNum, ref string pStrKey, ref string pStrBic, ref string pStrClePays);
    bool GetRibStandardFormSages(string pStrSagesCode, ref string pStrTitulaire, ref string pStrCBanq, ref string pStrCGuich, ref string pStrAccountNum, ref string pStrKey);
    DataTable GetRibFromSages(string pStrSagesCode, string pStrLibHypo, string pStrRib, FieldSelectionFilter pField1, FieldSelectionFilter pField2, FieldSelectionFilter pField3);
    DataTable GetRibFromSages(string pStrSagesCode, string pStrLibHypo, string pStrRib);
    void GetDestRib(string pStrRibId, ref string pStrTitulaire, ref string pStrCBanq, ref string pStrCGuich, ref string pStrAccountNum, ref string pStrKey);
    string GetLabel(string pStrSagesCode);
    /// <summary>
    /// The implementation must assign the out name before it returns, whatever the bool result.
    /// </summary>
    bool GetCHNameFromSagesCode(string pStrSagesCode, out string pStrCHName);
    #endregion
  }
}
