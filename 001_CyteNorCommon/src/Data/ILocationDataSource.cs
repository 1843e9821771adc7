/*
 * Declares the location lookups: buildings by nature, and cities and mortgage offices by zip code,
 * name, INSEE, Sages or CH code. It also covers TOPAD codes, countries, legal categories, building
 * creation and building address updates. It extends IGenericDataSourceBase, so a caller can wrap
 * CreateBuilding or UpdateBuildingAddress in the same begin, commit and rollback calls as the
 * other data sources. Each lookup returns either a DataTable of matching rows or a single value
 * such as a string, an int or a bool with out parameters.
 */
using System.Data;
using CyteNor.Common.Exceptions;

namespace CyteNor.Common.Data
{
  public interface ILocationDataSource : IGenericDataSourceBase
  {
    #region Building
    /// <summary>
    /// The nature is nullable, so callers may pass null as well as any eBuildingNature member.
    /// </summary>
    DataTable GetBuildingListByNature(eBuildingNature? pBuildingNature);
    #endregion // Building

    #region City
    DataTable GetCityList();
    DataTable GetCityListFromName(string pStrCityName);
    DataTable GetCityListFromCHCode(string pStrCHCode);
    /// <summary>
    /// Each text criterion is paired with its own FieldSelectionFilter; the overload below also
    /// takes the flag for skipping spaces and dashes.
    /// </summary>
    DataTable GetCityAndMortgagesOfficeList(FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName);
    DataTable GetCityAndMortgagesOfficeList(FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName, bool pBolSkipSpacesAndDashes);
    DataTable GetCityAndMortgagesOfficeListFromOfficeCodeAndName(FieldSelectionFilter pZipCodeFilterType, string pStrZipCodeOffice, FieldSelectionFilter pCityNameFilterType, string pStrofficeName);
    /// <summary>
    /// Both out strings must be assigned by any implementation before it returns, whatever the bool
    /// result, so callers may read them after a false return.
    /// </summary>
    bool GetMortgagesOfficeFromNumber(string pStrMortgagesOfficeNumber, out string oStrSagesCode, out string oStrMortgagesOfficeName);
    bool GetMortgagesOfficeFromCodeSages(string pStrMortgagesOfficeCodeSages, out string oStrChNumber, out string oStrMortgagesOfficeName);
    DataTable GetCityListFromZipCode(string pStrZipCode);
    string GetZipCodeFromCityName(string pStrCityName);
    /// <summary>
    /// Four-criterion city search; the overload below adds two FieldSelectionFilter arguments,
    /// pCpFilter and pCommuneFilter.
    /// </summary>
    DataTable GetCityList(string pStrZipCode, string pStrCityName, string pStrInseeCode, string pStrSagesCode);
    DataTable GetCityList(string pStrZipCode, string pStrCityName, string pStrInseeCode, string pStrSagesCode, FieldSelectionFilter pCpFilter, FieldSelectionFilter pCommuneFilter);

    DataTable GetCountryList();
    DataTable GetCodeCountryList();
    DataTable GetDistinctCommunes(FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName);
    DataTable GetSagesAndZipCodesList();
    bool IsValidCity(string pStrZipCode, string pStrCityName);

    bool AreDepartmentNumberAndTOPADCityCodeValid(string pStrCityName, string pStrDepartmentNumber, string pStrTOPADCityCode);
    string GetTOPADCityNameFromInseeCode(string pStrInseeCode);
    string GetCityChCodeFromInseeCode(string pStrInseeCode);
    string GetCityChCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName);
    DataTable GetDataTableCityChCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName);
    string GetTOPADCityCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName);
    string GetTOPADCityCodeFromCityName(string pStrCityName);
    /// <summary>
    /// Same lookup as the two-string overload above, but with a FieldSelectionFilter for each of
    /// the two criteria.
    /// </summary>
    string GetTOPADCityCodeFromZipCodeAndName(FieldSelectionFilter pZipCodeFilter, string pStrZipCode, FieldSelectionFilter pCityNameFilter, string pStrCityName);
    string GetTOPADCityDptCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName);
    string GetTOPADCityDptCodeFromZipCodeAndName(FieldSelectionFilter pZipCodeFilter, string pStrZipCode, FieldSelectionFilter pCityNameFilter, string pStrCityName);
    string GetTOPADDptCodeFromCityCode(string pStrCityCode);
    bool IsTOPADCityName(string pStrCityName);
    bool IsTOPADDepartmentCode(string pStrDepartmentCode);
    bool IsTOPADCityCode(string pStrCityCode);
    string GetTOPADCityNameFromInseeCityNameAndZipCode(string pStrCityName, string pStrZipCode);
    #endregion // City

    #region Country
    string GetCountryInseeCodeFromCountryName(string pStrCountryName);
    string GetCountryLibeliCodeFromCountryName(string pStrCountryName);
    /// <summary>
    /// Unlike the other country lookups, this one takes an int id rather than a name.
    /// </summary>
    string GetCountryNameFromTeleactesCountryId(int pI32CountryTeleactesId);
    #endregion // Country

    #region Update
    void UpdateBuildingAddress(string pStrBuildingId, string pStrLine1, string pStrLine2, string pStrZipCode, string pStrCityName, string pStrSagesCode);
    #endregion //Update

    /// <summary>
    /// Only a getter is declared, so callers can read this table but cannot replace it through the
    /// interface.
    /// </summary>
    DataTable DataTopad
    {
      get;
    }

    #region Catégorie juridique
    DataTable GetCategorieJuridique();
    /// <summary>
    /// Together with the next two methods, this converts between a legal category's number, label
    /// and code; CategorieJuridiqueIsValid below takes the number as a string instead of an int.
    /// </summary>
    int GetCategorieJuridiqueNumberFromLabel(string pStrLabel);
    string GetCategorieJuridiqueLabelFromNumber(int pIntCategJur);
    string GetCategorieJuridiqueCodeFromNumber(int pIntCategJur);
    bool CategorieJuridiqueIsValid(string pStrNumCategorie);
    #endregion // Catégorie juridique

    #region Création d'un immeuble
    /// <summary>
    /// Renvoit les infos d'un immeuble (informations restreinte pour remise à jour du profil des clients)
    /// </summary>
    DataTable GetBuildingNewNumberAndType(string strOldBuildingNum);
    DataTable FindBuilding(string pStrSearchCriteria, eBuildingNature pNature);
    /// <summary>
    /// Returns the id as a string; CreateBuilding takes the building id as an argument instead of
    /// generating one.
    /// </summary>
    string GetNextImmeubleId();
    void CreateBuilding(eBuildingNature pNature, string pStrBuildingId, string pStrAddressLine1, string pStrAddressLine2, string pStrZipCode, string pStrCityName, string pStrCodeSages);
    #endregion // Création d'un immeuble

    /// <summary>
    /// Returns a bool and takes a foreign-city flag and a TOPAD city code along with the city id,
    /// name and zip code.
    /// </summary>
    bool bolDefineUserCity(string pStrCityId, string pStrCityName, string pStrCityZipCode, bool pBolIsForeignCity, string pStrTOPADCityCode);

    DataTable GetDivisionFromZipCodeOrCityName(string pStrZipCode, string pStrCityName);
  }

  #region eBuildingNature Enumeration
  /// <summary>
  /// Members take implicit values 0 to 4 in declared order, so inserting or reordering one changes
  /// the number of every member after it.
  /// </summary>
  public enum eBuildingNature
  {
    BuiltProperty,
    CoOwnership,
    HousingEstate,
    Land,
    FicheVolumetrique
  }
  #endregion eBuildingNature Enumeration
}
