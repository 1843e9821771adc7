/*
 * Turns the reference of an earlier publication, held in generic form data, into its XML
 * counterpart, chosen by RefType. The two overloads apply the same mapping, one to another
 * published formality and one to an initial registration. REF1 gives a cRef_Type1_Type, REF2 a
 * cRef_Type2_Type, and any other type the Donnee1 text as a plain string. The result is typed
 * object, so callers must test which of the three they received.
 */
using System;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte2008.Managers
{
    /// <summary>
    /// Classe permettant de contenir la logique des méthodes d'affectation reference de publications
    /// </summary>
    public class cReference_Formalite_Type_Manager
    {
        /// <summary>
        /// BuildReferenceFromGeneric
        /// </summary>
        public static object BuildReferenceFromGeneric(cCommonAutreFormalitePubliee pCommonClass)
        {
            object OReference = null;
            // Year and number are copied as text or null, and a null letter Tag becomes
            // Enum_Lettre_Enliassement.Unknown; otherwise that Tag must be a boxed
            // Enum_Lettre_Enliassement. Donnee3 itself may be null, but Donnee1 and Donnee2 must
            // not be.
            if (pCommonClass.RefType == CyteNor.Teleacte.Base.BAL.Enums.TypeRef.REF1)
            {
                OReference = new cRef_Type1_Type(string.Empty)
                {
                    strAnnee = pCommonClass.complexData_Donnee1.Tag != null ? pCommonClass.complexData_Donnee1.Tag.ToString() : null,
                    LettreEnliassement = (Enum_Lettre_Enliassement)(pCommonClass.complexData_Donnee2.Tag != null ? pCommonClass.complexData_Donnee2.Tag : Enum_Lettre_Enliassement.Unknown),
                    strNumeroEnliassement = pCommonClass.complexData_Donnee3 != null && pCommonClass.complexData_Donnee3.Tag != null ? pCommonClass.complexData_Donnee3.Tag.ToString() : null
                };
            }
            else if (pCommonClass.RefType == CyteNor.Teleacte.Base.BAL.Enums.TypeRef.REF2)
            {
                cRef_Type2_Type oRef2 = new cRef_Type2_Type(string.Empty);
                // The date is set only when the Tag text is non-empty, and then the Tag must be a
                // boxed DateTime; otherwise Date is left unset.
                if (pCommonClass.complexData_Donnee1.Tag != null && !string.IsNullOrEmpty(pCommonClass.complexData_Donnee1.Tag.ToString()))
                    oRef2.Date = (DateTime)pCommonClass.complexData_Donnee1.Tag;
                oRef2.strVolume = pCommonClass.complexData_Donnee2.Tag != null ? pCommonClass.complexData_Donnee2.Tag.ToString() : null;
                oRef2.strNumero= pCommonClass.complexData_Donnee3 != null && pCommonClass.complexData_Donnee3.Tag != null ?pCommonClass.complexData_Donnee3.Tag.ToString() : null;
                OReference = oRef2;
            }
            else
            {
                // For any other reference type the Donnee1 Tag must be non-null, since its text is
                // the whole reference.
                OReference = pCommonClass.complexData_Donnee1.Tag.ToString();
            }

            return OReference;
        }

        /// <summary>
        /// BuildReferenceFromGeneric
        /// </summary>
        public static object BuildReferenceFromGeneric(cCommonInscriptionInitiale pCommonClass)
        {
            object OReference = null;
            if (pCommonClass.RefType == CyteNor.Teleacte.Base.BAL.Enums.TypeRef.REF1)
            {
                OReference = new cRef_Type1_Type(string.Empty)
                {
                    strAnnee = pCommonClass.complexData_Donnee1.Tag != null ? pCommonClass.complexData_Donnee1.Tag.ToString() : null,
                    LettreEnliassement = (Enum_Lettre_Enliassement)(pCommonClass.complexData_Donnee2.Tag != null ? pCommonClass.complexData_Donnee2.Tag : Enum_Lettre_Enliassement.Unknown),
                    strNumeroEnliassement = pCommonClass.complexData_Donnee3 != null && pCommonClass.complexData_Donnee3.Tag != null ? pCommonClass.complexData_Donnee3.Tag.ToString() : null
                };
            }
            else if (pCommonClass.RefType == CyteNor.Teleacte.Base.BAL.Enums.TypeRef.REF2)
            {
                // Same mapping as the REF2 branch of the other overload, except that a missing or
                // empty date is written explicitly as DateTime.MinValue rather than left unset.
                OReference = new cRef_Type2_Type(string.Empty)
                {
                    Date = pCommonClass.complexData_Donnee1.Tag != null && !string.IsNullOrEmpty(pCommonClass.complexData_Donnee1.Tag.ToString()) ? (DateTime)pCommonClass.complexData_Donnee1.Tag : DateTime.MinValue,
                    strVolume = pCommonClass.complexData_Donnee2.Tag != null ? pCommonClass.complexData_Donnee2.Tag.ToString() : null,
                    strNumero = pCommonClass.complexData_Donnee3 != null && pCommonClass.complexData_Donnee3.Tag != null ? pCommonClass.complexData_Donnee3.Tag.ToString() : null
                };
            }
            else
            {
                OReference = pCommonClass.complexData_Donnee1.Tag.ToString();
            }

            return OReference;
        }
    }
}
