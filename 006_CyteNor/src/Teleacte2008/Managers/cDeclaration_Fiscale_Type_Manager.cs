/*
 * Produces tax declaration entries for the XML flow in two ways. One works from a cImmeuble's
 * relative effects and the other from generic cCommonDesclarationFiscale form objects whose
 * complexData Tag values carry the entered data. The first path numbers each effect by its
 * position in the building, or in its parent complex building for a lot, then copies price,
 * publication date, currency and the partial-price flag. The second path reads the same four
 * values from tags and leaves defaults wherever a tag is null.
 */
using System;
using System.Collections.Generic;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.Teleacte2008.Managers
{
    public class cDeclaration_Fiscale_Type_Manager
    {

        public static List<cDeclaration_Fiscale_Type> BuildDesclarationFiscal(IBoFolderInova pBoFolder, cImmeuble pImmeuble) {
            // Uses every relative effect of the building itself; the three-argument overload lets
            // a caller pass a subset.
            return BuildDesclarationFiscal(pBoFolder, pImmeuble, pImmeuble.EffetsRelatifs.Items) ;
        }

        /// <summary>
        /// Builds one tax declaration for each relative effect whose Publication is not AVANT_1956;
        /// effects published before 1956 are skipped.
        /// </summary>
        public static List<cDeclaration_Fiscale_Type> BuildDesclarationFiscal(IBoFolderInova pBoFolder, cImmeuble pImmeuble, List<cEffetRelatif> pLstEffetRelatif) {

            List<cDeclaration_Fiscale_Type> p_lstDecFiscale = new List<cDeclaration_Fiscale_Type>();
            cDeclaration_Fiscale_Type pDecFiscalType;
            cImmeuble p_ImmeubleComplexe;
            // For a lot, the ordinal is counted in the parent complex building's effect list
            // rather than in the lot's own list.
            p_ImmeubleComplexe = (pImmeuble.Lot == null ? pImmeuble : pImmeuble.Lot.ImmeubleComplexeParent);

            int l_Num_EffetRelatif;
            foreach (cEffetRelatif p_EffetRelatif in pLstEffetRelatif) {
                if (p_EffetRelatif.Publication != CyteNor.Immeuble.BAL.ePublication.AVANT_1956) {
                    // The ordinal is the 1-based position of the first item with the same i32Id;
                    // for example, a match on the third item gives 3. If nothing matches, the loop
                    // ends with the list's count.
                    l_Num_EffetRelatif = 0;
                    foreach (cEffetRelatif p_EffetRelatifJ in p_ImmeubleComplexe.EffetsRelatifs.Items) {
                        l_Num_EffetRelatif += 1;
                        if (p_EffetRelatif.i32Id == p_EffetRelatifJ.i32Id) break;
                    }

                    // Position 1 gives "1er" and any other position gives "ème". Non-breaking
                    // spaces join the ordinal, "effet" and "relatif", and a plain space comes
                    // before the strDansImmeuble text.
                    pDecFiscalType = new cDeclaration_Fiscale_Type(string.Format("{0}{1}\u00A0effet\u00A0relatif {2}", l_Num_EffetRelatif, (l_Num_EffetRelatif == 1 ? "er" : "ème"), pImmeuble.strDansImmeuble));
                    pDecFiscalType.dPrixAcquisition.dValue = p_EffetRelatif.decPrixAcquisition;
                    if (p_EffetRelatif.ReferencesDePublicite != null && p_EffetRelatif.ReferencesDePublicite.Items.Count > 0) {
                        // Each publicity reference overwrites the date, so the last reference's
                        // date is kept. With no references, or a null collection, dteDerniereDate
                        // is used instead.
                        foreach (cBureau R in p_EffetRelatif.ReferencesDePublicite.Items) {
                            pDecFiscalType.DatePublicationFormat.DateValue = R.dteDate;
                        }
                    } else {
                        pDecFiscalType.DatePublicationFormat.DateValue = p_EffetRelatif.dteDerniereDate;
                    }

                    if (p_EffetRelatif.Devise != null && p_EffetRelatif.Devise.StrSigle != null) {
                        // Parses StrCode, upper-cased, as a Code_Devise_FRFEUR member name.
                        // Enum.Parse throws when no member matches, and the currency is left unset
                        // when Devise or its StrSigle is null.
                        pDecFiscalType.Devise = (ComposantGenerique.Xml.BAL.Code_Devise_FRFEUR)Enum.Parse(typeof(ComposantGenerique.Xml.BAL.Code_Devise_FRFEUR), Convert.ToString(p_EffetRelatif.Devise.StrCode).ToUpper());
                    }
                    pDecFiscalType.bolPrixPartiel = p_EffetRelatif.bolPrixPartiel;
                    p_lstDecFiscale.Add(pDecFiscalType);
                }
            }

            return p_lstDecFiscale;
        }

        /// <summary>
        /// Permet de remplir les proprietes d'une declaration fiscal à partir d'une classe cCommonDesclarationFiscale
        /// </summary>
        public static cDeclaration_Fiscale_Type[] BuildDeclarationsFiscalesFromGeneric(cCommonDesclarationFiscale pDeclarationsFiscales) {
            List<cDeclaration_Fiscale_Type> p_lstDecFiscale = new List<cDeclaration_Fiscale_Type>();
            cDeclaration_Fiscale_Type pDecFiscalType;
            string p_strPrixPartiel;
            DateTime p_DateTime;

            foreach (cCommonImmeubleDesclarationFiscale p_ImmeubleDesclarationFiscale in pDeclarationsFiscales.LstImmeubleDeclarationFiscale) {
                // Entries built from generic data get an empty label.
                pDecFiscalType = new cDeclaration_Fiscale_Type(string.Empty);
                p_strPrixPartiel = "false";
                // Only a tag whose string is exactly "True", compared case-sensitively, gives
                // true; a null tag or any other text gives false.
                if (p_ImmeubleDesclarationFiscale.complexData_PrixPartiel.Tag != null && string.Compare(p_ImmeubleDesclarationFiscale.complexData_PrixPartiel.Tag.ToString(), "True") == 0) p_strPrixPartiel = "true";
                pDecFiscalType.bolPrixPartiel = Convert.ToBoolean(p_strPrixPartiel);

                //Date publication
                p_DateTime = default(DateTime);
                // A null date tag leaves default(DateTime). A non-null tag must be a boxed
                // DateTime, or the cast throws.
                if (p_ImmeubleDesclarationFiscale.complexData_DatePublication.Tag != null) {
                    p_DateTime = (DateTime)p_ImmeubleDesclarationFiscale.complexData_DatePublication.Tag;
                }
                pDecFiscalType.DatePublication = p_DateTime;


                //Devise
                if (p_ImmeubleDesclarationFiscale.complexData_Devise.Tag != null) pDecFiscalType.Devise = (ComposantGenerique.Xml.BAL.Code_Devise_FRFEUR)p_ImmeubleDesclarationFiscale.complexData_Devise.Tag;

                //Prix d'acquisition
                if (p_ImmeubleDesclarationFiscale.complexData_Prix.Tag != null) {
                    // The price is passed on as the tag's string form, with no parsing.
                    pDecFiscalType.PrixAcquisition = Convert.ToString(p_ImmeubleDesclarationFiscale.complexData_Prix.Tag);
                }
                p_lstDecFiscale.Add(pDecFiscalType);
            }

            // The array keeps the order of LstImmeubleDeclarationFiscale, and an empty list gives
            // an empty array.
            return p_lstDecFiscale.ToArray();
        }
    }
}
