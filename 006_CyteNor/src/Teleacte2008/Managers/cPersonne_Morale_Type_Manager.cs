/*
 * Converts a legal person between the common `cCommonPersonneMorale` model and the XML
 * `cPersonne_Morale_Type`. `BuildPartieFromGeneric` reads each Tag with an empty-string fallback,
 * strips dots and spaces from the registration number, derives the RCS situation, defaults the
 * legal category and copies the dates only when they are present. `BuildPersonForGeneric` goes the
 * other way: it fills every complexData field with its combo list where needed, and adds the
 * company name to a caller-held list of acquirer names. The shorter overload supplies a list that
 * is then discarded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cad =CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using Xmod=CyteNor.Teleacte2008.Xml;

namespace CyteNor.Teleacte2008.Managers
{
    /// <summary>
    /// Every member is static; the base class only contributes a protected constructor.
    /// </summary>
    public class cPersonne_Morale_Type_Manager : cPersonne_TypeBase_Manager
    
    {
        #region Build Public

        public static ComposantGenerique.Xml.DAL.cPersonne_Morale_Type BuildPartieFromGeneric(CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonPersonneMorale pPerson)
        {
            // The ID Tag is converted without a null check, so a common person without an ID
            // throws a NullReferenceException here.
            CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Morale_Type pm=new CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Morale_Type(pPerson.complexData_ID.Tag.ToString());

            // Text fields fall back to an empty string rather than null.
            pm.strRaisonSociale = pPerson.complexData_RaisonSociale.Tag != null ? pPerson.complexData_RaisonSociale.Tag.ToString() : string.Empty;

            //Retrait des '.' et blancs pour matcher le XSD FPC1164 v2
            pm.strImmatriculation = pPerson.complexData_Immatriculation.Tag != null ? pPerson.complexData_Immatriculation.Tag.ToString().Replace(".", "").Replace(" ", "") : string.Empty;

            pm.strVilleSiegeSociale = pPerson.complexData_VilleSiegeSocial.Tag != null ? pPerson.complexData_VilleSiegeSocial.Tag.ToString() : string.Empty;

            string strSituationRCS = (pPerson.complexData_SituationRCS.Tag != null) ? pPerson.complexData_SituationRCS.Tag.ToString() : string.Empty;
            if (!string.IsNullOrEmpty(pm.strImmatriculation) || (!string.IsNullOrEmpty(strSituationRCS) && strSituationRCS != CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Situation_RCS.N.ToString()))
            {
                pm.SituationRCS = CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Situation_RCS.I;
            }
            else
            {
                pm.SituationRCS = CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Situation_RCS.N;
            }

            // A missing category defaults to `Item1100`; a present Tag must be a boxed
            // `Enum_Categorie_Juridique`, or the cast throws.
            pm.CategorieJuridique = pPerson.complexData_CategorieJuridique.Tag != null ? (CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Categorie_Juridique)pPerson.complexData_CategorieJuridique.Tag : CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Categorie_Juridique.Item1100;

            pm.strSigle = pPerson.complexData_Sigle.Tag != null ? pPerson.complexData_Sigle.Tag.ToString() : string.Empty;

            pm.strLieuDepotStatuts = pPerson.complexData_LieuDepotStatus.Tag != null ? pPerson.complexData_LieuDepotStatus.Tag.ToString() : string.Empty;

            // When the Tag is null, the date format object is left untouched. `Convert.ToDateTime`
            // accepts the DateTime Tag set by `BuildPersonForGeneric`.
            if (pPerson.complexData_DateDepotStatus.Tag != null)
            {
                //Pas le choix que de confier la valeur précisément..... au VO qui comporte des interfaces genericxml
                pm.DateDepotStatutsFormat.DateValue = Convert.ToDateTime(pPerson.complexData_DateDepotStatus.Tag);  
            }
            
            if (pPerson.complexData_DateDissolution.Tag != null)
            {
                //Pas le choix que de confier la valeur précisément..... au VO qui comporte des interfaces genericxml
                pm.DateDissolutionFormat.DateValue = Convert.ToDateTime(pPerson.complexData_DateDissolution.Tag);  
            }

            pm.Adresse = cAdresse_Type_Manager.BuildAdresseFromGeneric(pPerson.Adresse);

            return pm;
        }

        /// <summary>
        /// Convenience overload: the acquirer-name list it creates is dropped after the call.
        /// </summary>
        public static void BuildPersonForGeneric(ComposantGenerique.Xml.DAL.cPersonne_Morale_Type pPersonne, string pStrId, object pQualite, ref Teleacte.Base.BAL.ActeLibre.cCommonPersonneMorale pCommonPersonne)
        {
            List<string> strAcquereurs = new List<string>();
            BuildPersonForGeneric(pPersonne, pStrId, pQualite, ref pCommonPersonne, ref strAcquereurs);
        }


        /// <summary>
        /// Builds the common person in place. The caller's name list is appended to, so repeated
        /// calls accumulate names, duplicates included.
        /// </summary>
        public static void BuildPersonForGeneric(ComposantGenerique.Xml.DAL.cPersonne_Morale_Type pPersonne, string pStrId, object pQualite, ref Teleacte.Base.BAL.ActeLibre.cCommonPersonneMorale pCommonPersonne, ref List<string> pLstStrAcquereurs)
        {

            List<CadComboItem> CategoryJuridiqueItems = cCADGenericsManager.BuildListCategorieJuridique();

            // The same identifier is used for both the ID and, further down, the client number.
            pCommonPersonne.complexData_ID = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_ID, pStrId, pStrId);
            
            pCommonPersonne.complexData_Sigle = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_ID, pPersonne.strSigle, pPersonne.strSigle);

            pCommonPersonne.complexData_VilleSiegeSocial = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_ID, pPersonne.strVilleSiegeSociale, pPersonne.strVilleSiegeSociale);
            
            // The quality is shown through ToString and kept raw as Tag; a null `pQualite` throws
            // here.
            pCommonPersonne.complexData_Qualite = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_QUALITE, pQualite.ToString(), pQualite);

            pCommonPersonne.complexData_RaisonSociale = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_NOM, pPersonne.strRaisonSociale, pPersonne.strRaisonSociale);
            pCommonPersonne.StrTitle = pPersonne.strRaisonSociale;
            pLstStrAcquereurs.Add(pPersonne.strRaisonSociale);

            pCommonPersonne.complexData_NumClient = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_NUMCLIENT, pStrId, pStrId);

            // Without a source address, the common person's address is left as it was.
            if (pPersonne.Adresse != null)
            {
                Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress Adresse = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress();
                cAdresse_Type_Manager.BuildAddressForGeneric(pPersonne.Adresse, ref Adresse);
                pCommonPersonne.Adresse = Adresse;
            }

            // The label is taken by indexing `strSituationRCS` with the enum value, and the enum
            // is kept as Tag for the check in `BuildPartieFromGeneric`.
            pCommonPersonne.complexData_SituationRCS = new Cad.cCommonComplexListData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_SITUATIONRCS
                                                                                                    , ComposantGenerique.Xml.BAL.cComposantsGeneriquesEnum.strSituationRCS[(int)pPersonne.SituationRCS]
                                                                                                    , pPersonne.SituationRCS
                                                                                                    , cCADGenericsManager.BuildListSituationRCS());

            pCommonPersonne.complexData_Immatriculation = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_IMMATRICULATION, pPersonne.strImmatriculation, pPersonne.strImmatriculation);

            // Each item Key must be a boxed `Enum_Categorie_Juridique`. If no item matches, Find
            // returns null and reading `oRes.Value` throws.
            CadComboItem oRes = CategoryJuridiqueItems.Find(delegate(CadComboItem currentItem) { return (ComposantGenerique.Xml.BAL.Enum_Categorie_Juridique)currentItem.Key == pPersonne.CategorieJuridique; });

            pCommonPersonne.complexData_CategorieJuridique = new Cad.cCommonComplexListData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_CATEGORYJURIDIQUE
                                                                                                          , oRes.Value
                                                                                                          , pPersonne.CategorieJuridique
                                                                                                          , CategoryJuridiqueItems);
            
            // Dates are formatted as day-month-year with dashes for `cDateSection`, whose
            // `FormatedDate` becomes the text while the DateTime itself is kept as Tag. An unset
            // DateTime still yields a non-null Tag.
            Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.cDateSection oSection = new Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.cDateSection(pPersonne.DateDepotStatuts.ToString("dd-MM-yyyy"), "NumericDate");
            pCommonPersonne.complexData_DateDepotStatus = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_DATEDEPOTSTATUS, oSection.FormatedDate, pPersonne.DateDepotStatuts);

            pCommonPersonne.complexData_LieuDepotStatus = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_LIEUDEPOTSTATUS, pPersonne.strLieuDepotStatuts, pPersonne.strLieuDepotStatuts);
            oSection = new Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.cDateSection(pPersonne.DateDissolution.ToString("dd-MM-yyyy"), "NumericDate");
            pCommonPersonne.complexData_DateDissolution = new Cad.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.PARTIE_DATEDISSOLUTION, oSection.FormatedDate, pPersonne.DateDissolution);
        }
        #endregion
    }
}
