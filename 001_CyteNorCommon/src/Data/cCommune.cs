/*
 * Describes one commune by its zip code, name, INSEE and other codes, and its mortgages office,
 * and formats it as a display line. Only the constructor sets the descriptive values. The two
 * flags can still be changed afterwards, and ToString reads them on every call, so changing a flag
 * changes the next text without building a new object.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using CyteNor.Common.Core;

namespace CyteNor.Common.Data
{
    /// <summary>
    /// Classe permettant de définir une commune et son bureau des hypothèques
    /// </summary>
    public class cCommune
    {
        #region MEMBRES PRIVÉS
        /// <summary>
        /// The initial value is always replaced, because the only constructor sets this from its
        /// argument.
        /// </summary>
        private bool _bolDisplayMortgagesOffice = true;

        private string _strInseeCode = null;
        private string _strName = null;
        private string _strMortgagesOfficeName = null;
        private string _strMortgagesOfficeNumber = null;
        private string _strSagesCode = null;
        private string _strZipCode = null;

        /// <summary>
        /// Chooses the display order: zip code first when true, name first with the zip code in
        /// brackets when false.
        /// </summary>
        private bool _bolZipCodeSorted = false;
        #endregion

        #region PROPRIÉTÉS
        public bool bolDisplayMortgagesOffice
        {
            get { return _bolDisplayMortgagesOffice; }
            set { _bolDisplayMortgagesOffice = value; }
        }

        public string strInseeCode
        {
            get { return _strInseeCode; }
        }

        public string strMortgagesOfficeName
        {
            get { return _strMortgagesOfficeName; }

        }
        public string strMortgagesOfficeNumber
        {
            get { return _strMortgagesOfficeNumber; }
        }
        public string strName
        {
            get { return _strName; }
        }
        public string strSagesCode
        {
            get { return _strSagesCode; }
        }
        public string strZipCode
        {
            get { return _strZipCode; }
        }

        public bool bolZipCodeSorted
        {
            get { return _bolZipCodeSorted; }
            set { _bolZipCodeSorted = value; }
        }
        #endregion

        #region CONSTRUCTEUR

        /// <summary>
        /// Stores every argument as given, with no validation. A null zip code or name is only
        /// caught later, by ToString.
        /// </summary>
        public cCommune(string pStrZipCode, string pStrCommuneName, string pStrInseeCode, string pStrSagesCode,
                       string pStrMortgagesOfficeNumber, string pStrMortgagesOfficeName, bool pBolDisplayMortgagesOffice, bool pBolZipCodeSorted)
        {
            _strZipCode = pStrZipCode;
            _strName = pStrCommuneName;
            _strInseeCode = pStrInseeCode;
            _strSagesCode = pStrSagesCode;
            _strMortgagesOfficeNumber = pStrMortgagesOfficeNumber;
            _strMortgagesOfficeName = pStrMortgagesOfficeName;
            _bolDisplayMortgagesOffice = pBolDisplayMortgagesOffice;
            _bolZipCodeSorted = pBolZipCodeSorted;
        }
        #endregion

        #region toString
        public override string ToString()
        {
            // If either part is missing, the whole result is this fixed marker, whatever the flags
            // say.
            if (_strName == null || _strZipCode == null)
                return "<NOM DE COMMUNE INCORRECT !>";

            StringBuilder sbResult = new StringBuilder();

            // Example: zip 76000 and name ROUEN give "76000 ROUEN" when sorted by zip, and "ROUEN
            // (76000)" otherwise.
            if (_bolZipCodeSorted)
            {
                sbResult.Append(_strZipCode);
                sbResult.Append(" ");
                sbResult.Append(_strName);
            }
            else
            {
                sbResult.Append(_strName);
                sbResult.Append(" (");
                sbResult.Append(_strZipCode);
                sbResult.Append(")");
            }

            // The office number is added only when this flag is set, the office name equals the
            // commune name exactly (case-sensitive), and the number is not empty. Example: "ROUEN
            // (76000) (2 BUREAU)".
            if (_bolDisplayMortgagesOffice)
            {
                if (string.Equals(_strMortgagesOfficeName, _strName))
                {
                    if (!String.IsNullOrEmpty(_strMortgagesOfficeNumber))
                    {
                        sbResult.Append(" (");
                        sbResult.Append(_strMortgagesOfficeNumber);
                        sbResult.Append(" BUREAU)");
                    }
                }
            }

            return sbResult.ToString();
        }
        #endregion
    }
}
