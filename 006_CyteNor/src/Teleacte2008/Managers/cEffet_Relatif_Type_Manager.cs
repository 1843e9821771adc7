/*
 * Converts formality references in both directions between the XML flow's cEffet_Relatif_Type and
 * cAutre_Formalite_Publiee_Type items and the generic cCommonAutreFormalitePubliee form objects.
 * Toward XML, each generic item keeps its StrCodeCH, and its reference is built by
 * cReference_Formalite_Type_Manager.BuildReferenceFromGeneric. Toward the generic form, the
 * runtime type of each reference picks REF1, REF2 or REF3 and fills the complexData fields with a
 * display text and a tag value. The FromGeneric methods return null for a null input, and the
 * ForGeneric methods return null instead of an empty list.
 */
using System;
using System.Collections.Generic;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;

namespace CyteNor.Teleacte2008.Managers
{
    public class cEffet_Relatif_Type_Manager
    {
        /// <summary>
        /// A null input returns null, while an empty list returns an empty array. Each generic item
        /// gives one effect, in input order.
        /// </summary>
        public static cEffet_Relatif_Type[] BuildListEffetsRelatifsFromGeneric(List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> pLstCommonReferences) {
            if (pLstCommonReferences != null) {
                List<cEffet_Relatif_Type> lstEffetRelatif = new List<cEffet_Relatif_Type>();
                cEffet_Relatif_Type pEffetRelatif;
                cReference_Formalite_Type pReferenceFormalite;
                foreach (CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee p_CommonRef in pLstCommonReferences) {
                    pEffetRelatif = new cEffet_Relatif_Type();
                    pReferenceFormalite = new cReference_Formalite_Type();
                    pEffetRelatif.strCodechdepot = p_CommonRef.StrCodeCH;
                    // A new cReference_Formalite_Type wraps the base reference that was rebuilt
                    // from the same generic item.
                    pReferenceFormalite.ReferenceFormaliteTypeBase = cReference_Formalite_Type_Manager.BuildReferenceFromGeneric(p_CommonRef);
                    pEffetRelatif.Reference = pReferenceFormalite;
                    lstEffetRelatif.Add(pEffetRelatif);
                }
                return lstEffetRelatif.ToArray();
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Same mapping and null handling as BuildListEffetsRelatifsFromGeneric, but it produces
        /// cAutre_Formalite_Publiee_Type items.
        /// </summary>
        public static cAutre_Formalite_Publiee_Type[] BuildListAutresFormlitesFromGeneric(List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> pLstCommonReferences) {
            if (pLstCommonReferences != null) {
                List<cAutre_Formalite_Publiee_Type> lstAutresFormalites = new List<cAutre_Formalite_Publiee_Type>();
                cAutre_Formalite_Publiee_Type autreFormalite;
                cReference_Formalite_Type pReferenceFormalite;
                foreach (CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee p_CommonRef in pLstCommonReferences) {
                    autreFormalite = new cAutre_Formalite_Publiee_Type();
                    pReferenceFormalite = new cReference_Formalite_Type();
                    autreFormalite.strCodechdepot = p_CommonRef.StrCodeCH;
                    pReferenceFormalite.ReferenceFormaliteTypeBase = cReference_Formalite_Type_Manager.BuildReferenceFromGeneric(p_CommonRef);
                    autreFormalite.Reference = pReferenceFormalite;
                    lstAutresFormalites.Add(autreFormalite);
                }
                return lstAutresFormalites.ToArray();
            }
            else {
                return null;
            }
        }

        public static List<cCommonAutreFormalitePubliee> BuildListAutresFormalitesForGeneric(cImmeuble_Type pImmeuble, cCommonImmeuble pCommonImmeuble) {
            // Passes the form object's DataProvider and BolIsReadonly on to the core overload.
            return BuildListAutresFormalitesForGeneric(pImmeuble, pCommonImmeuble.DataProvider, pCommonImmeuble.BolIsReadonly);
        }

        public static List<cCommonAutreFormalitePubliee> BuildListAutresFormalitesForGeneric(cImmeuble_Type pImmeuble, cCommonImmeubleActe pCommonImmeuble) {
            // Same as the cCommonImmeuble overload, for a cCommonImmeubleActe.
            return BuildListAutresFormalitesForGeneric(pImmeuble, pCommonImmeuble.DataProvider, pCommonImmeuble.BolIsReadonly);
        }

        /// <summary>
        /// Walks pImmeuble.LstAutresFormalitesPubliees and builds one generic item for each entry.
        /// The branch depends on the runtime type of Reference.ReferenceFormaliteTypeBase, checked
        /// as cRef_Type1_Type first and then cRef_Type2_Type, with anything else treated as REF3.
        /// </summary>
        public static List<cCommonAutreFormalitePubliee> BuildListAutresFormalitesForGeneric(cImmeuble_Type pImmeuble, IDataProvider pDataProvider, bool pBolIsReadOnly) {
            List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> lstReferences = new List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee>();
            CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee pCommonReference;
            cRef_Type1_Type pRef1;
            cRef_Type2_Type pRef2;
            cDateSection pDateSection;
            foreach (cAutre_Formalite_Publiee_Type pAutreFormalitePublie in pImmeuble.LstAutresFormalitesPubliees) {
                pCommonReference = null;
                // REF1 fills Donnee1 from strAnnee, Donnee2 from LettreEnliassement and Donnee3
                // from strNumeroEnliassement. For the strings, text and tag are the same value;
                // for the letter, the text comes from ToString while the tag keeps the original
                // value.
                if (pAutreFormalitePublie.Reference.ReferenceFormaliteTypeBase is cRef_Type1_Type) {
                    pCommonReference = new CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee(pDataProvider, TypeRef.REF1, pBolIsReadOnly);
                    pCommonReference.RefType = TypeRef.REF1;
                    pRef1 = (cRef_Type1_Type)pAutreFormalitePublie.Reference.ReferenceFormaliteTypeBase;
                    pCommonReference.complexData_Donnee1 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1, pRef1.strAnnee, pRef1.strAnnee);
                    pCommonReference.complexData_Donnee2 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2, pRef1.LettreEnliassement.ToString(), pRef1.LettreEnliassement);
                    pCommonReference.complexData_Donnee3 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3, pRef1.strNumeroEnliassement, pRef1.strNumeroEnliassement);
                }
                else if (pAutreFormalitePublie.Reference.ReferenceFormaliteTypeBase is cRef_Type2_Type) {
                    pCommonReference = new cCommonAutreFormalitePubliee(pDataProvider, TypeRef.REF2, pBolIsReadOnly);
                    pRef2 = (cRef_Type2_Type)pAutreFormalitePublie.Reference.ReferenceFormaliteTypeBase;
                    pCommonReference.RefType = TypeRef.REF2;
                    // The date goes to cDateSection as yyyy-MM-dd with "NumericDate", so 5 March
                    // 2001 becomes "2001-03-05". Its FormatedDate becomes Donnee1's display text,
                    // while the tag keeps the DateTime itself.
                    pDateSection = new cDateSection(pRef2.Date.ToString("yyyy-MM-dd"), "NumericDate");
                    pCommonReference.complexData_Donnee1 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1, pDateSection.FormatedDate, pRef2.Date);
                    // Donnee2 and Donnee3 take strVolume and strNumero, each used as both text and
                    // tag.
                    pCommonReference.complexData_Donnee2 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2, pRef2.strVolume, pRef2.strVolume);
                    pCommonReference.complexData_Donnee3 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3, pRef2.strNumero, pRef2.strNumero);
                }
                else {
                    // Any other reference type becomes REF3 and only Donnee1 is attempted. The
                    // base object is cast to String and used as both text and tag.
                    pCommonReference = new cCommonAutreFormalitePubliee(pDataProvider, TypeRef.REF3, pBolIsReadOnly);
                    pCommonReference.RefType = TypeRef.REF3;
                    try {
                        pCommonReference.complexData_Donnee1 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1, (String)pAutreFormalitePublie.Reference.ReferenceFormaliteTypeBase, (String)pAutreFormalitePublie.Reference.ReferenceFormaliteTypeBase);
                    }
                    catch (Exception ex) { }
                }

                // Runs for all three branches; each one constructs pCommonReference, so it is not
                // null at this point.
                pCommonReference.StrCodeCH = pAutreFormalitePublie.strCodechdepot;
                lstReferences.Add(pCommonReference);
            }

            // An empty result is reported as null, so callers must treat null as meaning there are
            // no formalities.
            if (lstReferences.Count > 0) {
                return lstReferences;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Methode creant une liste de classe common conversion d'un immeuble en classe commone
        /// </summary>
        public static List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> BuildListEffetsRelatifsForGeneric(cImmeuble_Type pImmeuble, IDataProvider pDataProvider, bool pBolIsReadOnly) {
            // Applies the same three-way REF1, REF2 and REF3 mapping as
            // BuildListAutresFormalitesForGeneric, but to pImmeuble.LstEffetsRelatifs.
            List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> lstEffetsRelatifs = new List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee>();
            CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee pCommonEffetsRelatifs;
            cRef_Type1_Type pRef1;
            cRef_Type2_Type pRef2;
            cDateSection pDateSection;
            foreach (cEffet_Relatif_Type effetRelatif in pImmeuble.LstEffetsRelatifs) {
                pCommonEffetsRelatifs = null;
                // For REF1, the year, the letter and the number go into Donnee1, Donnee2 and
                // Donnee3, with the letter's display text taken from ToString.
                if (effetRelatif.Reference.ReferenceFormaliteTypeBase is cRef_Type1_Type) {
                    pCommonEffetsRelatifs = new CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee(pDataProvider, TypeRef.REF1, pBolIsReadOnly);
                    pCommonEffetsRelatifs.RefType = TypeRef.REF1;
                    pRef1 = (cRef_Type1_Type)effetRelatif.Reference.ReferenceFormaliteTypeBase;
                    pCommonEffetsRelatifs.complexData_Donnee1 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1, pRef1.strAnnee, pRef1.strAnnee);
                    pCommonEffetsRelatifs.complexData_Donnee2 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2, pRef1.LettreEnliassement.ToString(), pRef1.LettreEnliassement);
                    pCommonEffetsRelatifs.complexData_Donnee3 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3, pRef1.strNumeroEnliassement, pRef1.strNumeroEnliassement);
                }
                else if (effetRelatif.Reference.ReferenceFormaliteTypeBase is cRef_Type2_Type) {
                    pCommonEffetsRelatifs = new CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee(pDataProvider, TypeRef.REF2, pBolIsReadOnly);
                    pRef2 = (cRef_Type2_Type)effetRelatif.Reference.ReferenceFormaliteTypeBase;
                    pCommonEffetsRelatifs.RefType = TypeRef.REF2;
                    // For REF2, the date is shown through cDateSection's FormatedDate, while the
                    // tag keeps the DateTime.
                    pDateSection = new cDateSection(pRef2.Date.ToString("yyyy-MM-dd"), "NumericDate");
                    pCommonEffetsRelatifs.complexData_Donnee1 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1, pDateSection.FormatedDate, pRef2.Date);
                    pCommonEffetsRelatifs.complexData_Donnee2 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2, pRef2.strVolume, pRef2.strVolume);
                    pCommonEffetsRelatifs.complexData_Donnee3 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3, pRef2.strNumero, pRef2.strNumero);
                }
                else {
                    pCommonEffetsRelatifs = new CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee(pDataProvider, TypeRef.REF3, pBolIsReadOnly);
                    pCommonEffetsRelatifs.RefType = TypeRef.REF3;
                    // For REF3, a failed String cast is caught and ignored, leaving Donnee1
                    // unassigned here.
                    try {
                        pCommonEffetsRelatifs.complexData_Donnee1 = new CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1, (String)effetRelatif.Reference.ReferenceFormaliteTypeBase, (String)effetRelatif.Reference.ReferenceFormaliteTypeBase);
                    }
                    catch (Exception ex) { }
                }

                // The code from strCodechdepot is carried over whatever the branch, so converting
                // back with BuildListEffetsRelatifsFromGeneric restores strCodechdepot.
                pCommonEffetsRelatifs.StrCodeCH = effetRelatif.strCodechdepot;
                lstEffetsRelatifs.Add(pCommonEffetsRelatifs);
            }

            // As in the other ForGeneric method, no effects gives null rather than an empty list.
            if (lstEffetsRelatifs.Count > 0) {
                return lstEffetsRelatifs;
            }
            else {
                return null;
            }
        }
    }
}
