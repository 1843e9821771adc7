/*
 * Splits a free-form location string into a postal code, country, department and city name, and
 * looks a location up in the application's location data source, filling in its commune, SAGES and
 * mortgage-office details. DecomposeFormatVille peels recognised pieces off the text in a fixed
 * order: postal code, then "(country)", then the department, then the leftover text becomes the
 * city. VerifieDonneesVille filters the candidate rows and fills the instance only when exactly
 * one remains. Both rely on the static default country, which every constructor call refreshes
 * from the current application folder. ToString renders the filled fields as labelled lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Diagnostics;
using CyteNor.Common.Data;
using CyteNor.Common.Core;
using CyteNor.Common.Countries;
using CyteNor.Knowledge;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cVille
    {
        #region Variables

        private string _strCodeCommune;
        private string _strCodePostal;
        private string _strCodeSAGES;
        private string _strNomBureauHypotheques;
        private string _strNomDepartement;
        private string _strVille;
        private string _strNumeroDepartement;
        private string _strPays;
        /// <summary>
        /// Shared by all instances and by the static methods. It is set by each constructor call
        /// and read by the static methods for the zip code length, department and mortgage-office
        /// flags and the default name, so a cVille must have been constructed before those methods
        /// read it.
        /// </summary>
        private static cPays _DefaultCountry;

        #endregion

        public cVille()
        {
            // Réinitialise les valeurs de la ville
            _strCodeCommune = string.Empty;
            _strCodePostal = string.Empty;
            _strCodeSAGES = string.Empty;
            _strNomBureauHypotheques = string.Empty;
            _strNomDepartement = string.Empty;
            _strVille = string.Empty;
            _strNumeroDepartement = string.Empty;
            _strPays = string.Empty;
            _DefaultCountry = ((IApplicationBoFolderBase)cActeApplicationBoFolder.Current).DefaultCountry;
        }

        #region Accesseurs

        /// <summary>
        /// Every setter maps null or empty to string.Empty and trims the value. Ville, Pays and
        /// NomBureauHypotheques are also upper-cased, so values read back are already normalised.
        /// </summary>
        public string strCodeCommune
        {
            get { return _strCodeCommune; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strCodeCommune = string.Empty;
                }
                else
                {
                    _strCodeCommune = value.Trim();
                }
            }
        }

        public string strCodeSAGES
        {
            get { return _strCodeSAGES; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strCodeSAGES = string.Empty;
                }
                else
                {
                    _strCodeSAGES = value.Trim();
                }
            }
        }

        public string strCodePostal
        {
            get { return _strCodePostal; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strCodePostal = string.Empty;
                }
                else
                {
                    // The value is cut to the default country's zip length, and then the result
                    // must be exactly that many digits or it is cleared. With a length of 5,
                    // "750012" becomes "75001", while "7500A" and "750" both become empty.
                    _strCodePostal = value.Trim();
                    if (_strCodePostal.Length > _DefaultCountry.IntZipCodeLength)
                    {
                        _strCodePostal = _strCodePostal.Substring(0, _DefaultCountry.IntZipCodeLength);
                    }
                    if (!Regex.IsMatch(_strCodePostal, string.Format("^[0-9]{{{0}}}$", _DefaultCountry.IntZipCodeLength)))
                    {
                        _strCodePostal = string.Empty;
                    }
                }
            }
        }

        public string strNomBureauHypotheques
        {
            get { return _strNomBureauHypotheques; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strNomBureauHypotheques = string.Empty;
                }
                else
                {
                    _strNomBureauHypotheques = value.Trim().ToUpper();
                }
            }
        }

        public string strNomDepartement
        {
            get { return _strNomDepartement; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strNomDepartement = string.Empty;
                }
                else
                {
                    _strNomDepartement = value.Trim();
                }
            }
        }

        public string strNumeroDepartement
        {
            get { return _strNumeroDepartement; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strNumeroDepartement = string.Empty;
                }
                else
                {
                    _strNumeroDepartement = value.Trim();
                }
            }
        }

        public string strPays
        {
            get { return _strPays; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strPays = string.Empty;
                }
                else
                {
                    _strPays = value.Trim().ToUpper();
                }
            }
        }

        public string strVille
        {
            get { return _strVille; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _strVille = string.Empty;
                }
                else
                {
                    _strVille = value.Trim().ToUpper();
                }
            }
        }

        #endregion

        #region Fonctions communes

        /// <summary>
        /// Removes piLongueur characters starting at piPosDebut. For example, ("75001 PARIS", 0, 5)
        /// gives " PARIS". Empty text, a negative start or a non-positive length leave the text
        /// unchanged. The section must lie inside the text, otherwise Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static void _SupprimeSectionTexte(ref string pStrTexte, int piPosDebut, int piLongueur)
        {
            if (string.IsNullOrEmpty(pStrTexte)) return;
            if (piPosDebut < 0) return;
            if (piLongueur <= 0) return;

            if (piPosDebut == 0)
            {
                if (piLongueur == pStrTexte.Length)
                {
                    pStrTexte = string.Empty;
                }
                else
                {
                    pStrTexte = pStrTexte.Substring(piLongueur);
                }
            }
            else if (piPosDebut + piLongueur == pStrTexte.Length)
            {
                pStrTexte = pStrTexte.Substring(0, piPosDebut);
            }
            else
            {
                pStrTexte = string.Format("{0}{1}",
                    pStrTexte.Substring(0, piPosDebut),
                    pStrTexte.Substring(piPosDebut + piLongueur));
            }
        }

        #endregion

        #region Décomposition d'une ville

        /// <summary>
        /// Décompose une ville en un code postal, un nom de ville, un numéro de département, un nom de département et/ou un pays
        /// </summary>
        /// <param name="pStrVille">Ville à décomposer</param>
        /// <returns>Ville décomposée en un code postal, nom de ville, numéro de département, nom de département et/ou pays</returns>
        public static cVille DecomposeFormatVille(string pStrVille)
        {
            //Debug
            StackFrame s = new StackTrace().GetFrame(0);
            // Each return path below calls TraceEnd with the same frame, so any new early return
            // must do the same.
            cAppStackLogFile.Current.TraceStart(s);

            // Crée la ville à partir de la chaîne mise en format libre
            cVille VilleLocalisation = new cVille();
            // The new cVille above has just refreshed _DefaultCountry, which the zip scan below
            // relies on. Null or empty input returns that blank instance, with no default country
            // filled in.
            if (!string.IsNullOrEmpty(pStrVille))
            {
                string strVilleDecomposee = pStrVille.Trim().ToUpper();

                #region Code postal
                // Scans for digit runs. iPosCP records where the current run starts, and a run of
                // any other length is discarded at the next non-digit. With a zip length of 5, "12
                // RUE 75001 PARIS" drops "12", then records "75001" at position 7.
                StringBuilder sbBuffer = new StringBuilder();
                int iPosCP = -1;
                int iPosCourante = 0;
                foreach (char chrCaractere in strVilleDecomposee.ToCharArray())
                {
                    if ('0' <= chrCaractere && chrCaractere <= '9')
                    {
                        if (sbBuffer.Length == 0)
                        {
                            iPosCP = iPosCourante;
                        }
                        sbBuffer.Append(chrCaractere);
                    }
                    else if (sbBuffer.Length > 0)
                    {
                        if (sbBuffer.Length == _DefaultCountry.IntZipCodeLength)
                        {
                            // Stops at the first run of the right length, so later digits in the
                            // text are left in the remaining text.
                            break;
                        }
                        sbBuffer = new StringBuilder();
                    }
                    iPosCourante++;
                }
                // Also covers a run that ends the string, as in "PARIS 75001", where the loop ends
                // without hitting a non-digit. A run longer than the zip length, such as six
                // digits, is never accepted.
                if (sbBuffer.Length == _DefaultCountry.IntZipCodeLength)
                {
                    VilleLocalisation.strCodePostal = sbBuffer.ToString();
                    _SupprimeSectionTexte(ref strVilleDecomposee, iPosCP, _DefaultCountry.IntZipCodeLength);
                }
                else
                {
                    VilleLocalisation.strCodePostal = string.Empty;
                }
                #endregion

                #region Pays
                // Only a country name written in parentheses is recognised. Rows are tested in
                // table order, and the first match wins.
                if (cApplicationBoFolderBase.Current != null)
                {
                    DataTable Pays = cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource.GetCountryList();
                    foreach (DataRow ligne in Pays.Rows)
                    {
                        if (ligne[0] != null)
                        {
                            int iPosPays = strVilleDecomposee.IndexOf(string.Format("({0})", ligne[0].ToString()),
                                StringComparison.InvariantCultureIgnoreCase);
                            if (!iPosPays.Equals(-1))
                            {
                                VilleLocalisation.strPays = ligne[0].ToString();
                                // The length is the name plus 2 for the parentheses. Matching is
                                // case-insensitive, and the stored country is the table's
                                // spelling, upper-cased by the setter.
                                _SupprimeSectionTexte(ref strVilleDecomposee, iPosPays, ligne[0].ToString().Length + 2);
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region Département
                // For each department, it first checks whether the whole remaining text equals the
                // name, and then whether it contains the name in parentheses. The first entry
                // enumerated that matches either way is taken.
                foreach (string idDepartement in CyteNor.Common.Data.cDepartments.Items.Keys)
                {
                    string nomDepartement = CyteNor.Common.Data.cDepartments.Items[idDepartement];
                    // The remainder is compared untrimmed, so spaces left over from removing the
                    // zip code or country stop a whole-text match.
                    if (string.Compare(strVilleDecomposee, nomDepartement, true) == 0)
                    {
                        VilleLocalisation.strNumeroDepartement = idDepartement;
                        VilleLocalisation.strNomDepartement = nomDepartement;
                        strVilleDecomposee = string.Empty;
                        break;
                    }
                    else
                    {
                        int iPosDepartement = strVilleDecomposee.IndexOf(
                            string.Format("({0})", nomDepartement),
                            StringComparison.InvariantCultureIgnoreCase);
                        if (!iPosDepartement.Equals(-1))
                        {
                            VilleLocalisation.strNumeroDepartement = idDepartement;
                            VilleLocalisation.strNomDepartement = nomDepartement;
                            _SupprimeSectionTexte(ref strVilleDecomposee, iPosDepartement, nomDepartement.Length + 2);
                            break;
                        }
                    }
                }
                #endregion

                #region Nettoyage du reste de la ligne
                // Collapses each run of spaces, tabs, carriage returns and newlines into a single
                // space. For example, "SAINT \t DENIS" becomes "SAINT DENIS".
                StringBuilder sbTexteNettoye = new StringBuilder();
                char chrPrecedent = '\0';
                foreach (char chrCaractere in strVilleDecomposee.ToCharArray())
                {
                    switch (chrCaractere)
                    {
                        case ' ':  // Espace
                        case '\t': // Tabulation
                        case '\r': // Retour chariot
                        case '\n': // Nouvelle ligne
                            if (chrPrecedent != ' ')
                            {
                                sbTexteNettoye.Append(' ');
                                chrPrecedent = ' ';
                            }
                            break;
                        default:
                            sbTexteNettoye.Append(chrCaractere);
                            chrPrecedent = chrCaractere;
                            break;
                    }
                }

                // Removing "()" clears empty parentheses left in the text. The setter then
                // upper-cases the result.
                VilleLocalisation.strVille = sbTexteNettoye.ToString().Replace("()","").Trim();

                // When the whole remainder was a department name, the text was cleared. In that
                // case the name is treated as the city instead, and both department fields are
                // emptied.
                if (string.IsNullOrEmpty(VilleLocalisation.strVille) && !string.IsNullOrEmpty(VilleLocalisation.strNomDepartement))
                {
                    VilleLocalisation.strVille = VilleLocalisation.strNomDepartement;
                    VilleLocalisation.strNomDepartement = string.Empty;
                    VilleLocalisation.strNumeroDepartement = string.Empty;
                }

                // The default country is applied only when no "(country)" was found in the text.
                if (string.IsNullOrEmpty(VilleLocalisation.strPays) && _DefaultCountry != null && !string.IsNullOrEmpty(_DefaultCountry.StrName))
                {
                    VilleLocalisation.strPays = _DefaultCountry.StrName.ToUpper();
                }
                #endregion
            }
            //Debug
            cAppStackLogFile.Current.TraceEnd(s);
            return VilleLocalisation;
        }
        #endregion

        #region Validation des données des villes
        /// <summary>
        /// Vérifie si les données de la ville passée en paramètre sont valides
        /// </summary>
        /// <param name="pVille">Ville à valider</param>
        /// <param name="pBolVerifieBureauHypotheques">Vérifie si les données du bureau des hypothèques sont renseignées</param>
        /// <returns>Ville avec des données corrigées, null si la ville n'a pas été trouvée</returns>
        public static cVille VerifieDonneesVille(cVille pVille, bool pBolVerifieBureauHypotheques)
        {
            //Debug
            StackFrame s = new StackTrace().GetFrame(0);
            cAppStackLogFile.Current.TraceStart(s);

            #region Vérifie la validité des paramètres de la fonction
            // A null location, or no current application folder, returns null without any lookup.
            if (pVille == null)
            {
                cAppStackLogFile.Current.TraceEnd(s);
                return null;
            }

            if (cApplicationBoFolderBase.Current == null)
            {
                cAppStackLogFile.Current.TraceEnd(s);
                return null;
            }
            #endregion

            #region Validation du pays
            string strPaysDefaut = string.Empty;

            if (_DefaultCountry != null && !string.IsNullOrEmpty(_DefaultCountry.StrName))
            {
                strPaysDefaut = _DefaultCountry.StrName.ToUpper();
            }

            // The default name is compared case-insensitively below, so an empty country is
            // treated as the default country.
            if (string.IsNullOrEmpty(pVille.strPays))
            {
                pVille.strPays = strPaysDefaut;
            }
            #endregion

            List<DataRow> villes;

            if (string.Compare(pVille.strPays, strPaysDefaut, true) == 0)
            {
                DataTable dtbLieu = null;

                string strRecherchePard = pVille.strCodePostal;
                FieldSelectionFilter[] sldLarge;
                // A non-empty postal code shorter than the zip length gets a second, BEGINSWITH
                // pass on the postal code after EQUALS. Otherwise only EQUALS is used. The city
                // name always uses EQUALS.
                if (!string.IsNullOrEmpty(pVille.strCodePostal) && pVille.strCodePostal.Length < _DefaultCountry.IntZipCodeLength)
                {
                    FieldSelectionFilter[] sldChamps = new FieldSelectionFilter[2];
                    sldChamps[0] = FieldSelectionFilter.EQUALS;
                    sldChamps[1] = FieldSelectionFilter.BEGINSWITH;
                    sldLarge = sldChamps;
                }
                else
                {
                    FieldSelectionFilter[] sldChamps = new FieldSelectionFilter[1];
                    sldChamps[0] = FieldSelectionFilter.EQUALS;
                    sldLarge = sldChamps;
                }

                FieldSelectionFilter[] sldSerre = new FieldSelectionFilter[1];
                sldSerre[0] = FieldSelectionFilter.EQUALS;

                // Each query goes to the data source with the postal-code filter, the code, the
                // city-name filter and the city name. The loops stop at the first non-empty table.
                // If all are empty, dtbLieu holds the last, empty result.
                foreach (FieldSelectionFilter sldChamps in sldLarge)
                {
                    foreach (FieldSelectionFilter sldSec in sldSerre)
                    {
                        dtbLieu = cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource.GetCityAndMortgagesOfficeList(
                            sldChamps,
                            strRecherchePard,
                            sldSec,
                            pVille.strVille);
                        if (dtbLieu.Rows.Count > 0)
                        {
                            break;
                        }
                    }

                    if (dtbLieu.Rows.Count > 0)
                    {
                        break;
                    }
                }

                // Builds a DataTable.Select expression on COMCOD from the known parts. A
                // department number alone gives a prefix match, and a commune code alone gives a
                // suffix match. With both, for example "75" and "101", it gives COMCOD = '75101'.
                // Quotes are doubled for the expression syntax.
                StringBuilder sbFiltre = new StringBuilder();

                if (!(string.IsNullOrEmpty(pVille.strCodeCommune) && string.IsNullOrEmpty(pVille.strNumeroDepartement)))
                {
                    if (string.IsNullOrEmpty(pVille.strCodeCommune))
                    {
                        sbFiltre.Append(string.Format(
                            "COMCOD LIKE '{0}%'",
                            pVille.strNumeroDepartement.Replace("'", "''")));
                    }
                    else if (string.IsNullOrEmpty(pVille.strNumeroDepartement))
                    {
                        sbFiltre.Append(string.Format(
                            "COMCOD LIKE '%{0}'",
                            pVille.strCodeCommune.Replace("'", "''")));
                    }
                    else
                    {
                        sbFiltre.Append(string.Format(
                            "COMCOD = '{0}{1}'",
                            pVille.strNumeroDepartement.Replace("'", "''"),
                            pVille.strCodeCommune.Replace("'", "''")));
                    }
                }
                if (!string.IsNullOrEmpty(pVille.strCodeSAGES))
                {
                    if (sbFiltre.Length > 0)
                    {
                        sbFiltre.Append(" AND ");
                    }
                    sbFiltre.Append("CSAGES = '");
                    sbFiltre.Append(pVille.strCodeSAGES.Replace("'", "''"));
                    sbFiltre.Append("'");
                }

                if (sbFiltre.Length > 0)
                {
                    villes = new List<DataRow>(dtbLieu.Select(sbFiltre.ToString()));
                }
                else
                {
                    // With no commune, department or SAGES code, every returned row stays a
                    // candidate.
                    villes = new List<DataRow>(dtbLieu.Select());
                }

                // Supprime les doublons
                Dictionary<string, DataRow> dicVilleFiltre = new Dictionary<string, DataRow>();
                // Rows with the same COMCOD/CODPOS/COMLIB triple count once, and the first row
                // seen is kept. Rows that differ only in SAGES or mortgage office remain separate,
                // which blocks the single-match path.
                foreach (DataRow drwLieu in villes)
                {
                    string strLieu = string.Format(
                        "{0}/{1}/{2}",
                        drwLieu["COMCOD"] as string ?? string.Empty,
                        drwLieu["CODPOS"] as string ?? string.Empty,
                        drwLieu["COMLIB"] as string ?? string.Empty);

                    if (!dicVilleFiltre.ContainsKey(strLieu))
                    {
                        dicVilleFiltre.Add(strLieu, drwLieu);
                    }
                }
                villes = new List<DataRow>(dicVilleFiltre.Values);
            }
            else
            {
                cAppStackLogFile.Current.TraceEnd(s);
                // A location outside the default country is returned as given, with no lookup or
                // validation.
                return pVille;
            }

            // Zero or several distinct candidates fall through to return null.
            if (villes.Count == 1)
            {
                #region Sauvegarde la localisation anciennement sélectionnée
                string strSelectedCommune = villes[0]["COMCOD"] as string ?? string.Empty;

                // A COMCOD whose length differs from the zip length clears the commune and
                // department fields. When the country has no departments and the length matches,
                // those fields keep their input values.
                if (string.IsNullOrEmpty(strSelectedCommune) || strSelectedCommune.Length != _DefaultCountry.IntZipCodeLength)
                {
                    pVille.strCodeCommune = string.Empty;
                    pVille.strNumeroDepartement = string.Empty;
                    pVille.strNomDepartement = string.Empty;
                }
                else if (_DefaultCountry.bolHasDepartment)
                {
                    // The department number comes from the data source for this city code and must
                    // be a prefix of it. Otherwise the commune code and department name are
                    // cleared, and the returned number stays as it is.
                    pVille.strNumeroDepartement = cApplicationBoFolderBase.Current.GetPersistenceBase()
                        .LocationDataSource.GetTOPADDptCodeFromCityCode(strSelectedCommune);
	                
                    if (string.IsNullOrEmpty(pVille.strNumeroDepartement) || !strSelectedCommune.StartsWith(pVille.strNumeroDepartement))
                    {
                        pVille.strCodeCommune = string.Empty;
                        pVille.strNomDepartement = string.Empty;
                    }
                    else
                    {
                        // The commune code is COMCOD minus the department prefix. For example,
                        // "75101" with "75" gives "101".
                        pVille.strCodeCommune = strSelectedCommune.Substring(pVille.strNumeroDepartement.Length);

                        // The department name is looked up first with the postal code as key, then
                        // with the department number. If neither is found, both department fields
                        // are cleared.
                        if (cDepartments.Items.ContainsKey(pVille.strCodePostal))
                        {
                            pVille.strNomDepartement = cDepartments.Items[pVille.strCodePostal];
                        }
                        else if (cDepartments.Items.ContainsKey(pVille.strNumeroDepartement))
                        {
                            pVille.strNomDepartement = cDepartments.Items[pVille.strNumeroDepartement];
                        }
                        else
                        {
                            pVille.strNumeroDepartement = string.Empty;
                            pVille.strNomDepartement = string.Empty;
                        }
                    }
                }
                #endregion

                // Assigning through the setters re-applies their normalisation. The postal code is
                // cut to the zip length and cleared if it is not all digits, and the city and
                // mortgage-office names are upper-cased.
                pVille.strCodePostal = villes[0]["CODPOS"] as string ?? string.Empty;
                pVille.strVille = villes[0]["COMLIB"] as string ?? string.Empty;
                pVille.strCodeSAGES = villes[0]["CSAGES"] as string ?? string.Empty;
                pVille.strNomBureauHypotheques = villes[0]["LIBECH"] as string ?? string.Empty;

                // Vérifie la validité des champs récupérés (pour éviter de mettre à jour la localisation
                // de l'immeuble ou de la servitude périphérique s'il y a une erreur)
                if ((!_DefaultCountry.bolHasDepartment || !string.IsNullOrEmpty(pVille.strCodeCommune)) &&
                    !string.IsNullOrEmpty(pVille.strCodePostal) &&
                    (!_DefaultCountry.bolHasDepartment || !string.IsNullOrEmpty(pVille.strNomDepartement)) &&
                    (!_DefaultCountry.bolHasDepartment || !string.IsNullOrEmpty(pVille.strNumeroDepartement)) &&
                    !string.IsNullOrEmpty(pVille.strVille) &&
                    (!_DefaultCountry.bolHasMortgageOffice || pBolVerifieBureauHypotheques == false || Immeuble.DAL.cAdresse.DepartementSansBureauHypotheques(pVille.strNumeroDepartement) || (!string.IsNullOrEmpty(pVille.strCodeSAGES) && !string.IsNullOrEmpty(pVille.strNomBureauHypotheques))))
                {
                    // Reached only when the commune code, postal code, city and department fields
                    // are all filled (the commune and department parts only for countries with
                    // departments). The SAGES code and mortgage office are also required unless
                    // the country has no mortgage offices, the caller skipped that check, or
                    // cAdresse.DepartementSansBureauHypotheques accepts the department number.
                    cAppStackLogFile.Current.TraceEnd(s);
                    return pVille;
                }
            }

            // pVille has already been changed by the steps above even when null is returned here.
            cAppStackLogFile.Current.TraceEnd(s);
            return null;
        }
        #endregion

        #region Conversion en chaine
        /// <summary>
        /// Convertit la localisation en chaine de caractères. Les informations seront affichées sous la forme :
        /// Code postal : #code postal#
        /// Ville : #nom de ville# (n° #SAGES#)
        /// Département : #nom de département# (#numéro de département#)
        /// Pays : #nom du pays#
        /// </summary>
        /// <returns>Textes des informations de la ville</returns>
        public override string ToString()
        {
            // Each field appears only when non-empty. The SAGES code is shown only alongside the
            // city, and the department number only alongside the department name. An empty
            // location gives an empty string.
            StringBuilder sbTexteLocalisation = new StringBuilder();
            string strRetourChariot = string.Empty;

            if (!string.IsNullOrEmpty(_strCodePostal))
            {
                sbTexteLocalisation.Append(strRetourChariot);
                sbTexteLocalisation.Append("Code Postal : " + _strCodePostal);
                // The separator starts empty and becomes "\r\n" after the first line written, so
                // lines are joined without a leading or trailing newline.
                strRetourChariot = "\r\n";
            }

            if (!string.IsNullOrEmpty(_strVille))
            {
                sbTexteLocalisation.Append(strRetourChariot);
                sbTexteLocalisation.Append("Ville : " + _strVille);

                if (!string.IsNullOrEmpty(_strCodeSAGES))
                {
                    sbTexteLocalisation.Append(" (n° " + _strCodeSAGES + ")");
                }
                strRetourChariot = "\r\n";
            }

            if (!string.IsNullOrEmpty(_strNomDepartement))
            {
                sbTexteLocalisation.Append(strRetourChariot);
                sbTexteLocalisation.Append("Département : " + _strNomDepartement);
                if (!string.IsNullOrEmpty(_strNumeroDepartement))
                {
                    sbTexteLocalisation.Append(" (" + _strNumeroDepartement + ")");
                }
                strRetourChariot = "\r\n";
            }

            if (!string.IsNullOrEmpty(_strPays))
            {
                sbTexteLocalisation.Append(strRetourChariot);
                sbTexteLocalisation.Append("Pays : " + _strPays);
                strRetourChariot = "\r\n";
            }

            return sbTexteLocalisation.ToString();
        }
        #endregion
    }
}
