/*
 * Answers commune, mortgage-office and country lookups over ODBC through the base class's
 * AccessExecReader. Filtered lists build their WHERE clause with _AddFilter, which appends one "?"
 * placeholder and one positional parameter per non-empty value. Single-value lookups go through
 * _GetFirstValue, which turns "no row" and "NULL column" into an empty string. Members in the last
 * region only throw the NotSupportedException built by _NotCalled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Text;
using CyteNor.Common.Data;

namespace CyteNor
{
    /// <summary>
    /// Source de données des lieux : communes, bureaux des hypothèques et pays de la base de
    /// l'étude (006_CyteNor/db/cytenor.sql). Les valeurs passent en paramètres ODBC ("?").
    /// </summary>
    public class cLocationDataSource : cGenericDataSourceBase, ILocationDataSource
    {
        #region Constants
        /// <summary>
        /// Colonnes lues par position par BaseCodePostalCommuneSelect : code postal, commune, code
        /// INSEE, code SAGES puis nom du bureau des hypothèques.
        /// </summary>
        private const string _SELECT_CITY_AND_MORTGAGES_OFFICE =
            "SELECT c.codpos, c.comlib, c.comcod, c.csages, b.libech, b.numech FROM commune c"
            + " LEFT OUTER JOIN bureau_hypotheques b ON b.csages = c.csages";
        /// <summary>
        /// DISTINCT folds together rows that repeat the same postcode, name and INSEE code; unlike
        /// the joined query, it carries no mortgage-office columns.
        /// </summary>
        private const string _SELECT_DISTINCT_COMMUNES = "SELECT DISTINCT codpos, comlib, comcod FROM commune";
        /// <summary>
        /// Appended after any WHERE clause, so both commune queries sort by postcode, then by name.
        /// </summary>
        private const string _ORDER_BY_COMMUNE = " ORDER BY codpos, comlib";
        #endregion Constants

        #region Constructor
        public cLocationDataSource()
            : base(DatabaseProductType.ACTE)
        {
        }
        #endregion Constructor

        #region Private methods
        /// <summary>
        /// Ajoute la condition du filtre sur la colonne, sans tenir compte de la casse ; une valeur
        /// vide ou nulle ne restreint pas la recherche. Les jokers de l'utilisateur restent des
        /// jokers, comme dans cSQL.LIKE_That.
        /// </summary>
        private static void _AddFilter(StringBuilder pSbWhere, List<object> pLstParams, string pStrColumn, FieldSelectionFilter pFilter, string pStrValue, bool pBolSkipSpacesAndDashes)
        {
            // Returning before touching the builder or the list keeps placeholders and parameters
            // in step: no condition means no parameter.
            if (string.IsNullOrEmpty(pStrValue))
                return;

            // The column is upper-cased here and the parameter at the end, so the comparison
            // ignores case: "paris" matches "PARIS".
            string strColumn = cSQL.functionOf(cSQL.UPPER, pStrColumn);
            if (pBolSkipSpacesAndDashes)
            {
                // UPPER is applied first, then spaces and dashes are stripped from both sides, so
                // column "SAINT-DENIS" and input "Saint Denis" both reduce to "SAINTDENIS".
                strColumn = string.Format("REPLACE(REPLACE({0}, ' ', ''), '-', '')", strColumn);
                pStrValue = pStrValue.Replace(" ", string.Empty).Replace("-", string.Empty);
            }

            // LIKE is the default; only EQUALS switches to plain equality. The other cases wrap
            // the value in cSQL.JOKER_STRING, e.g. BEGINSWITH with "75" sends "75" followed by the
            // joker.
            string strOperator = cSQL.LIKE;
            switch (pFilter)
            {
                case FieldSelectionFilter.EQUALS:
                    strOperator = cSQL.EQUAL;
                    break;
                case FieldSelectionFilter.BEGINSWITH:
                    pStrValue = pStrValue + cSQL.JOKER_STRING;
                    break;
                case FieldSelectionFilter.CONTAINS:
                    pStrValue = cSQL.JOKER_STRING + pStrValue + cSQL.JOKER_STRING;
                    break;
                case FieldSelectionFilter.ENDSWITH:
                    pStrValue = cSQL.JOKER_STRING + pStrValue;
                    break;
                // EQUALS_LIKE keeps LIKE with the value exactly as typed, so any jokers the user
                // entered still act as jokers.
                case FieldSelectionFilter.EQUALS_LIKE:
                    break;
                default:
                    // An unknown filter throws before anything is appended, so the builder and the
                    // parameter list are left as they were.
                    throw new NotSupportedException(string.Format("Filtre de sélection inconnu : {0}", pFilter));
            }

            // An empty builder means this is the first condition, which opens with WHERE; any
            // later one is joined with AND.
            pSbWhere.Append(pSbWhere.Length == 0 ? cSQL.WHERE : cSQL.AND);
            pSbWhere.Append(strColumn).Append(strOperator).Append(cSQL.functionOf(cSQL.UPPER, "?"));
            // The parameter has no name, so ODBC binds it by position; the order of these
            // additions must match the order of the "?" marks in the text.
            pLstParams.Add(new OdbcParameter(string.Empty, pStrValue));
        }

        private DataTable _GetCommunes(string pStrSelect, FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName, bool pBolSkipSpacesAndDashes)
        {
            StringBuilder sbWhere = new StringBuilder();
            List<object> lstParams = new List<object>();
            // Postcode is filtered before city name, and the parameters are added in that same
            // order; with both values empty there is no WHERE and the whole table comes back
            // sorted.
            _AddFilter(sbWhere, lstParams, "codpos", pZipCodeFilterType, pStrZipCode, pBolSkipSpacesAndDashes);
            _AddFilter(sbWhere, lstParams, "comlib", pCityNameFilterType, pStrCityName, pBolSkipSpacesAndDashes);
            // The builder is turned into text by the concatenation; the query reads select, then
            // filters, then the ordering.
            return AccessExecReader(pStrSelect + sbWhere + _ORDER_BY_COMMUNE, lstParams);
        }

        /// <summary>
        /// Première valeur non nulle de la première colonne, ou une chaîne vide.
        /// </summary>
        private string _GetFirstValue(string pStrQuery, params string[] pStrValues)
        {
            // One positional parameter is added per value, in the order given, to match the "?"
            // marks of the query.
            List<object> lstParams = new List<object>();
            foreach (string strValue in pStrValues)
            {
                // A null value is sent as an empty string.
                lstParams.Add(new OdbcParameter(string.Empty, strValue ?? string.Empty));
            }
            // Rows are scanned in the order returned; a row whose first column is NULL is skipped,
            // and the first non-null value wins.
            foreach (DataRow row in AccessExecReader(pStrQuery, lstParams).Rows)
            {
                if (!row.IsNull(0))
                    return row[0].ToString();
            }
            // Reached when no row matches or every first column is NULL, so callers cannot tell an
            // unknown key from a missing value.
            return string.Empty;
        }

        private static NotSupportedException _NotCalled(string pStrMember)
        {
            // The message names the member, so the failing call is identified in the exception
            // text.
            return new NotSupportedException(string.Format("cLocationDataSource.{0} n'est appelé par aucune partie du programme.", pStrMember));
        }
        #endregion Private methods

        #region City
        public DataTable GetCityAndMortgagesOfficeList(FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName)
        {
            // Same lookup with spaces and dashes taken into account.
            return GetCityAndMortgagesOfficeList(pZipCodeFilterType, pStrZipCode, pCityNameFilterType, pStrCityName, false);
        }

        public DataTable GetCityAndMortgagesOfficeList(FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName, bool pBolSkipSpacesAndDashes)
        {
            // The LEFT OUTER JOIN keeps communes that have no matching office; their office
            // columns come back NULL.
            return _GetCommunes(_SELECT_CITY_AND_MORTGAGES_OFFICE, pZipCodeFilterType, pStrZipCode, pCityNameFilterType, pStrCityName, pBolSkipSpacesAndDashes);
        }

        public DataTable GetDistinctCommunes(FieldSelectionFilter pZipCodeFilterType, string pStrZipCode, FieldSelectionFilter pCityNameFilterType, string pStrCityName)
        {
            // Spaces and dashes are always significant in this lookup, since false is passed.
            return _GetCommunes(_SELECT_DISTINCT_COMMUNES, pZipCodeFilterType, pStrZipCode, pCityNameFilterType, pStrCityName, false);
        }

        /// <summary>
        /// Code SAGES du bureau des hypothèques de la commune, vide si la commune est inconnue.
        /// </summary>
        public string GetCityChCodeFromInseeCode(string pStrInseeCode)
        {
            return _GetFirstValue("SELECT csages FROM commune WHERE comcod = ?", pStrInseeCode);
        }

        public string GetTOPADCityDptCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName)
        {
            // Postcode must match exactly while the name is compared case-insensitively;
            // parameters go in the order postcode, then name.
            return _GetFirstValue("SELECT depcod FROM commune WHERE codpos = ? AND UPPER(comlib) = UPPER(?)", pStrZipCode, pStrCityName);
        }

        public string GetTOPADDptCodeFromCityCode(string pStrCityCode)
        {
            // Returns the department code of the first commune with this INSEE code, or an empty
            // string.
            return _GetFirstValue("SELECT depcod FROM commune WHERE comcod = ?", pStrCityCode);
        }

        public DataTable GetCountryList()
        {
            // Runs with no parameters and returns the whole country table sorted by its first
            // label.
            return AccessExecReader("SELECT lil1li, codins, numtel FROM pays ORDER BY lil1li");
        }
        #endregion City

        #region Members that nothing calls
        /// <summary>
        /// Every member of this region throws NotSupportedException when called, instead of
        /// returning an empty result, so a new caller fails at once.
        /// </summary>
        public DataTable GetBuildingListByNature(eBuildingNature? pBuildingNature) { throw _NotCalled("GetBuildingListByNature"); }
        public DataTable GetCityList() { throw _NotCalled("GetCityList"); }
        public DataTable GetCityListFromName(string pStrCityName) { throw _NotCalled("GetCityListFromName"); }
        public DataTable GetCityListFromCHCode(string pStrCHCode) { throw _NotCalled("GetCityListFromCHCode"); }
        public DataTable GetCityAndMortgagesOfficeListFromOfficeCodeAndName(FieldSelectionFilter pZipCodeFilterType, string pStrZipCodeOffice, FieldSelectionFilter pCityNameFilterType, string pStrofficeName) { throw _NotCalled("GetCityAndMortgagesOfficeListFromOfficeCodeAndName"); }
        public bool GetMortgagesOfficeFromNumber(string pStrMortgagesOfficeNumber, out string oStrSagesCode, out string oStrMortgagesOfficeName) { throw _NotCalled("GetMortgagesOfficeFromNumber"); }
        public bool GetMortgagesOfficeFromCodeSages(string pStrMortgagesOfficeCodeSages, out string oStrChNumber, out string oStrMortgagesOfficeName) { throw _NotCalled("GetMortgagesOfficeFromCodeSages"); }
        public DataTable GetCityListFromZipCode(string pStrZipCode) { throw _NotCalled("GetCityListFromZipCode"); }
        public string GetZipCodeFromCityName(string pStrCityName) { throw _NotCalled("GetZipCodeFromCityName"); }
        public DataTable GetCityList(string pStrZipCode, string pStrCityName, string pStrInseeCode, string pStrSagesCode) { throw _NotCalled("GetCityList"); }
        public DataTable GetCityList(string pStrZipCode, string pStrCityName, string pStrInseeCode, string pStrSagesCode, FieldSelectionFilter pCpFilter, FieldSelectionFilter pCommuneFilter) { throw _NotCalled("GetCityList"); }
        public DataTable GetCodeCountryList() { throw _NotCalled("GetCodeCountryList"); }
        public DataTable GetSagesAndZipCodesList() { throw _NotCalled("GetSagesAndZipCodesList"); }
        public bool IsValidCity(string pStrZipCode, string pStrCityName) { throw _NotCalled("IsValidCity"); }
        public bool AreDepartmentNumberAndTOPADCityCodeValid(string pStrCityName, string pStrDepartmentNumber, string pStrTOPADCityCode) { throw _NotCalled("AreDepartmentNumberAndTOPADCityCodeValid"); }
        public string GetTOPADCityNameFromInseeCode(string pStrInseeCode) { throw _NotCalled("GetTOPADCityNameFromInseeCode"); }
        public string GetCityChCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName) { throw _NotCalled("GetCityChCodeFromZipCodeAndName"); }
        public DataTable GetDataTableCityChCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName) { throw _NotCalled("GetDataTableCityChCodeFromZipCodeAndName"); }
        public string GetTOPADCityCodeFromZipCodeAndName(string pStrZipCode, string pStrCityName) { throw _NotCalled("GetTOPADCityCodeFromZipCodeAndName"); }
        public string GetTOPADCityCodeFromCityName(string pStrCityName) { throw _NotCalled("GetTOPADCityCodeFromCityName"); }
        public string GetTOPADCityCodeFromZipCodeAndName(FieldSelectionFilter pZipCodeFilter, string pStrZipCode, FieldSelectionFilter pCityNameFilter, string pStrCityName) { throw _NotCalled("GetTOPADCityCodeFromZipCodeAndName"); }
        public string GetTOPADCityDptCodeFromZipCodeAndName(FieldSelectionFilter pZipCodeFilter, string pStrZipCode, FieldSelectionFilter pCityNameFilter, string pStrCityName) { throw _NotCalled("GetTOPADCityDptCodeFromZipCodeAndName"); }
        public bool IsTOPADCityName(string pStrCityName) { throw _NotCalled("IsTOPADCityName"); }
        public bool IsTOPADDepartmentCode(string pStrDepartmentCode) { throw _NotCalled("IsTOPADDepartmentCode"); }
        public bool IsTOPADCityCode(string pStrCityCode) { throw _NotCalled("IsTOPADCityCode"); }
        public string GetTOPADCityNameFromInseeCityNameAndZipCode(string pStrCityName, string pStrZipCode) { throw _NotCalled("GetTOPADCityNameFromInseeCityNameAndZipCode"); }
        public string GetCountryInseeCodeFromCountryName(string pStrCountryName) { throw _NotCalled("GetCountryInseeCodeFromCountryName"); }
        public string GetCountryLibeliCodeFromCountryName(string pStrCountryName) { throw _NotCalled("GetCountryLibeliCodeFromCountryName"); }
        public string GetCountryNameFromTeleactesCountryId(int pI32CountryTeleactesId) { throw _NotCalled("GetCountryNameFromTeleactesCountryId"); }
        public void UpdateBuildingAddress(string pStrBuildingId, string pStrLine1, string pStrLine2, string pStrZipCode, string pStrCityName, string pStrSagesCode) { throw _NotCalled("UpdateBuildingAddress"); }
        /// <summary>
        /// Even reading this property throws, so it must not be touched by code that enumerates
        /// properties, such as a debugger view or data binding.
        /// </summary>
        public DataTable DataTopad { get { throw _NotCalled("DataTopad"); } }
        public DataTable GetCategorieJuridique() { throw _NotCalled("GetCategorieJuridique"); }
        public int GetCategorieJuridiqueNumberFromLabel(string pStrLabel) { throw _NotCalled("GetCategorieJuridiqueNumberFromLabel"); }
        public string GetCategorieJuridiqueLabelFromNumber(int pIntCategJur) { throw _NotCalled("GetCategorieJuridiqueLabelFromNumber"); }
        public string GetCategorieJuridiqueCodeFromNumber(int pIntCategJur) { throw _NotCalled("GetCategorieJuridiqueCodeFromNumber"); }
        public bool CategorieJuridiqueIsValid(string pStrNumCategorie) { throw _NotCalled("CategorieJuridiqueIsValid"); }
        public DataTable GetBuildingNewNumberAndType(string strOldBuildingNum) { throw _NotCalled("GetBuildingNewNumberAndType"); }
        public DataTable FindBuilding(string pStrSearchCriteria, eBuildingNature pNature) { throw _NotCalled("FindBuilding"); }
        public string GetNextImmeubleId() { throw _NotCalled("GetNextImmeubleId"); }
        public void CreateBuilding(eBuildingNature pNature, string pStrBuildingId, string pStrAddressLine1, string pStrAddressLine2, string pStrZipCode, string pStrCityName, string pStrCodeSages) { throw _NotCalled("CreateBuilding"); }
        public bool bolDefineUserCity(string pStrCityId, string pStrCityName, string pStrCityZipCode, bool pBolIsForeignCity, string pStrTOPADCityCode) { throw _NotCalled("bolDefineUserCity"); }
        public DataTable GetDivisionFromZipCodeOrCityName(string pStrZipCode, string pStrCityName) { throw _NotCalled("GetDivisionFromZipCodeOrCityName"); }
        #endregion Members that nothing calls
    }
}
