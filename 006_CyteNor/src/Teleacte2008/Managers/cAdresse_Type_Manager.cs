using System;
using System.Collections.Generic;
using System.Text;
using CyteNor.Common.Data;
using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble;

namespace CyteNor.Teleacte2008.Managers
{
    public class cAdresse_Type_Manager
    {
        /// <summary>
        /// Méthode qui permet de recupérer le nom d'une commune a partir d'une string.
        /// </summary>
        public static string ExtractLocalityName(string pStrLocalityName, string pStrCountryName)
        {
            // The lookup applies only to French or country-less addresses that contain a '('.
            if (cApplicationBoFolder.Current != null && !String.IsNullOrEmpty(pStrLocalityName) && pStrLocalityName.Contains("(") && (String.IsNullOrEmpty(pStrCountryName) || pStrCountryName.Trim().ToUpper().Equals("FRANCE")))
            {
                string[] strTmp = pStrLocalityName.Split('(');

                // On récupère une instance de l'objet gérant la persistence
                ILocationDataSource persistence = cActeApplicationBoFolder.Current.GetPersistenceBase().LocationDataSource;

                // Tries every combination of the pieces split at '(' as a bit mask, from all
                // pieces (2^n - 1) down to one. Bit j keeps piece j. For example, "Saint-Denis (La
                // Réunion)" splits into "Saint-Denis " and "La Réunion)". Mask 3 tests the whole
                // text, mask 2 tests "(La Réunion)" and mask 1 tests "Saint-Denis ". Each extra
                // bracket doubles the number of lookups.
                for (int i = (1 << strTmp.Length) - 1; i > 0; i--)
                {
                    StringBuilder strToTest = new StringBuilder();
                    int x = 1;
                    for (int j = 0; j < strTmp.Length; j++)
                    {
                        if ((i & x) == x)
                        {
                            // on essaie de trouver un meilleur "string" de commune
                            if (j > 0)
                                strToTest.Append('(');
                            strToTest.Append(strTmp[j]);
                        }
                        x = x << 1;
                    }

                    //Test de la commune
                    if (persistence.GetDistinctCommunes(FieldSelectionFilter.EQUALS, string.Empty, FieldSelectionFilter.EQUALS, strToTest.ToString()).Rows.Count > 0)
                    {
                        // The first mask with a known commune wins, so larger masks and the later
                        // pieces are preferred over shorter candidates.
                        pStrLocalityName = strToTest.ToString();
                        break;
                    }
                }
            }
            // Returned unchanged when there is no bracket, the country is neither empty nor
            // France, or no combination matches.
            return pStrLocalityName;
        }


        /// <summary>
        /// Transforme une chaine de caractère au format AAAAMMDD en type Date
        /// </summary>
        /// <param name="pStrDate"></param>
        /// <returns>Retourne une date ou DateTime.MinValue si la chaine n'est pas renseignée ou n'a pas 8 caractères</returns>
        public static DateTime GetDateOfString(string pStrDate)
        {
            DateTime dtResult = DateTime.MinValue;
            StringBuilder strTmpDate = new StringBuilder();
            // Any length other than 8, or an empty input, returns DateTime.MinValue and is not
            // parsed.
            if (!string.IsNullOrEmpty(pStrDate) && pStrDate.Length.Equals(8))
            {
                strTmpDate.Append(pStrDate.Substring(6, 2));
                strTmpDate.Append("/");
                strTmpDate.Append(pStrDate.Substring(4, 2));
                strTmpDate.Append("/");
                strTmpDate.Append(pStrDate.Substring(0, 4));
                // The date is rebuilt as "DD/MM/YYYY", so "20080315" becomes "15/03/2008".
                // Convert.ToDateTime reads this with the current culture, and it throws
                // FormatException when the eight characters are not a valid date.
                dtResult = Convert.ToDateTime(strTmpDate.ToString());
            }
            return dtResult;
        }

        /// <summary>
        /// Méthode permettant de récuperer l'adresse d'une personne, directement au format OOML....
        /// </summary>
        /// <param name="pPerson"></param>
        /// <returns></returns>
        public static cAdresse_Type FillAdressePersonne(IPerson pPerson)
        {
            cAdresse_Type adaptedAddress = cAdresse_Type.FromPerson(pPerson);

            // With no street type, line 2 holds the lieu-dit. The remaining lines move up one
            // place to fill the gap.
            if (adaptedAddress.VoieType == eTypeVoie.NON_DEFINI)
            {
                adaptedAddress.strLieudit = adaptedAddress.strLigne2;
                adaptedAddress.strLigne2 = adaptedAddress.strLigne3;
                adaptedAddress.strLigne3 = String.Empty;
            }

            return adaptedAddress;
        }


        /// <summary>
        /// Renvoie la première adresse d'un immeuble présent dans le tableau d'adresses
        /// en convertissant ses données en format OOML.
        /// 
        /// Si l'immeuble ne contient aucune adresse,
        /// la méthode renvoie null.
        /// </summary>
        /// <param name="pImmeuble">Immeuble contenant une adresse.</param>
        /// <returns>La première adresse de l'immeuble en format OOML, ou null.</returns>
        public static cAdresse_Type FillAdresseBien(cImmeuble pImmeuble)
        {
            // A null building, a null list or an empty list all give null.
            if (pImmeuble != null && pImmeuble.Adresses != null && pImmeuble.Adresses.Count > 0)
            {
                cAdresse_Type me = (cAdresse_Type)pImmeuble.Adresses[0];

                if (me.VoieType == eTypeVoie.NON_DEFINI)
                {
                    // The free-text line 2 is parsed first. Only when parsing fails is line 2
                    // treated as a lieu-dit, so the two shifts never both apply.
                    if (!TryParse(ref me))
                    {
                        me.strLieudit = me.strLigne2;
                        me.strLigne2 = me.strLigne3;
                        me.strLigne3 = String.Empty;
                    }
                }
                return me;
            }
            return null;
        }

        /// <summary>
        /// Cette méthode permet de récupérer une informations de type TypeVoie, Voie et VoieExtension,
        /// en étudiant le libellé d'une adresse.
        /// </summary>
        /// <param name="pAdresse"></param>
        /// <returns>Vrai si le type de voie, la voie et le numéro ont pu être extraits.</returns>
        private static bool TryParse(ref cAdresse_Type pAdresse)
        {
            cAdresse oAdresse = cAdresse.Parse(pAdresse.strLigne2);
            
            // All three parts, a known street type, a street name and a number, are required.
            // Otherwise the address is left untouched and false is returned.
            if (oAdresse.TypeVoie != eTypeVoie.NON_DEFINI && !String.IsNullOrEmpty(oAdresse.strVoie) && !String.IsNullOrEmpty(oAdresse.strNumVoie))
            {
                pAdresse.VoieType = oAdresse.TypeVoie;
                pAdresse.strVoie = oAdresse.strVoie;
                pAdresse.strVoieExtension = oAdresse.strExtentionVoie;
                pAdresse.strVoieNumero = oAdresse.strNumVoie;

                // on décale les lignes d'adresses
                pAdresse.strLigne2 = pAdresse.strLigne3;
                pAdresse.strLigne3 = string.Empty;

                return true;
            }

            return false;
        }


        /// <summary>
        /// Méthode construisant l'adresse pour le composant générique
        /// </summary>
        /// <param name="pAdresse"></param>
        /// <param name="pCommonAddress"></param>
        public static void BuildAddressForGeneric(cAdresse_Type pAdresse, ref cCommonAddress pCommonAddress)
        {
            // The street-type list is rebuilt on every call. Use the overload that takes the list
            // when building many addresses.
            cAdresse_Type_Manager.BuildAddressForGeneric(pAdresse, ref pCommonAddress, cCADGenericsManager.BuildListTypeVoie());
        }

        /// <summary>
        /// Méthode construisant l'adresse pour le composant générique
        /// </summary>
        /// <param name="pAdresse"></param>
        /// <param name="pCommonAddress"></param>
        /// <param name="pListTypeVoie"></param>
        public static void BuildAddressForGeneric(cAdresse_Type pAdresse, ref cCommonAddress pCommonAddress, List<CadComboItem> pListTypeVoie)
        {
            pCommonAddress.complexData_NumVoie = new cCommonComplexData(ComplexDataTypeID.NUMVOIE, pAdresse.strVoieNumero, pAdresse.strVoieNumero);
            pCommonAddress.complexData_ExtVoie = new cCommonComplexData(ComplexDataTypeID.EXTVOIE, pAdresse.strVoieExtension, pAdresse.strVoieExtension);
            // No label is shown for NON_DEFINI, but the enum value is still passed so
            // the combo can select it.
            pCommonAddress.complexData_TypeVoie = new cCommonComplexListData(ComplexDataTypeID.TYPEVOIE,
                                                                        pAdresse.VoieType != Immeuble.BAL.eTypeVoie.NON_DEFINI ? Immeuble.BAL.cLibellesEnums.TypeVoie.ToString(pAdresse.VoieType) : null,
                                                                        pAdresse.VoieType,
                                                                        pListTypeVoie);
            pCommonAddress.complexData_Voie = new cCommonComplexData(ComplexDataTypeID.VOIE, pAdresse.strVoie, pAdresse.strVoie);
            pCommonAddress.complexData_Ligne2 = new cCommonComplexData(ComplexDataTypeID.LIGNE2, pAdresse.strLigne2, pAdresse.strLigne2);
            pCommonAddress.complexData_Ligne3 = new cCommonComplexData(ComplexDataTypeID.LIGNE3, pAdresse.strLigne3, pAdresse.strLigne3);
            pCommonAddress.complexData_LieuDit = new cCommonComplexData(ComplexDataTypeID.LIEUDIT, pAdresse.strLieudit, pAdresse.strLieudit);
            pCommonAddress.complexData_CodePostal = new cCommonComplexData(ComplexDataTypeID.CODEPOSTAL, pAdresse.strCodePostal, pAdresse.strCodePostal);
            pCommonAddress.complexData_Localite = new cCommonComplexData(ComplexDataTypeID.LOCALITE, pAdresse.strLocalite, pAdresse.strLocalite);
            pCommonAddress.complexData_Pays = new cCommonComplexData(ComplexDataTypeID.PAYS, pAdresse.strLibellePays, pAdresse.strLibellePays);
        }

        /// <summary>
        /// Méthode construisant l'adresse pour une personne à partir du generique
        /// </summary>
        /// <param name="pCommonAddress"></param>
        /// <returns></returns>
        public static cAdresse_Type BuildAdresseFromGeneric(cCommonAddress pCommonAddress)
        {
            cAdresse_Type m_oAdresse = new cAdresse_Type();
            // An empty field with a null Tag becomes an empty string, never null.
            m_oAdresse.strVoieNumero = (pCommonAddress.complexData_NumVoie.Tag != null) ? pCommonAddress.complexData_NumVoie.Tag.ToString() : string.Empty;
            m_oAdresse.strVoieExtension = (pCommonAddress.complexData_ExtVoie.Tag != null) ? pCommonAddress.complexData_ExtVoie.Tag.ToString() : string.Empty;
            m_oAdresse.strVoie = (pCommonAddress.complexData_Voie.Tag != null) ? pCommonAddress.complexData_Voie.Tag.ToString() : string.Empty;
            m_oAdresse.strLigne2 = (pCommonAddress.complexData_Ligne2.Tag != null) ? pCommonAddress.complexData_Ligne2.Tag.ToString() : string.Empty;
            m_oAdresse.strLigne3 = (pCommonAddress.complexData_Ligne3.Tag != null) ? pCommonAddress.complexData_Ligne3.Tag.ToString() : string.Empty;
            m_oAdresse.strLieudit = (pCommonAddress.complexData_LieuDit.Tag != null) ? pCommonAddress.complexData_LieuDit.Tag.ToString() : string.Empty;
            m_oAdresse.strCodePostal = (pCommonAddress.complexData_CodePostal.Tag != null) ? pCommonAddress.complexData_CodePostal.Tag.ToString() : string.Empty;
            m_oAdresse.strLocalite = (pCommonAddress.complexData_Localite.Tag != null) ? pCommonAddress.complexData_Localite.Tag.ToString() : string.Empty;
            m_oAdresse.strLibellePays = (pCommonAddress.complexData_Pays.Tag != null) ? pCommonAddress.complexData_Pays.Tag.ToString() : string.Empty;

            // VoieTypeSpecified records whether a street type was chosen. When it is false,
            // VoieType is not assigned here.
            if (pCommonAddress.complexData_TypeVoie.Tag != null)
            {
                m_oAdresse.VoieType = (Immeuble.BAL.eTypeVoie)pCommonAddress.complexData_TypeVoie.Tag;
                m_oAdresse.VoieTypeSpecified = true;
            }
            else
            {
                m_oAdresse.VoieTypeSpecified = false;
            }

            // This repeats the lieu-dit shift, so an address edited through the generic fields
            // comes back in the same layout as FillAdressePersonne produces. A lieu-dit already
            // in its own field is kept, with the lines under it.
            if (m_oAdresse.VoieType == Immeuble.BAL.eTypeVoie.NON_DEFINI && string.IsNullOrEmpty(m_oAdresse.strLieudit))
            {
                m_oAdresse.strLieudit = m_oAdresse.strLigne2;
                m_oAdresse.strLigne2 = m_oAdresse.strLigne3;
                m_oAdresse.strLigne3 = String.Empty;
            }

            return m_oAdresse;
        }
    }
}
