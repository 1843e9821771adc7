/*
 * Defines the error containers for the sale-deed XML types. Each class forwards an integer type
 * code to cExceptionBase, and its nested enum lists the codes a parent validator stamps on its
 * children, as cTexteActe does with TexteActeChildrenException. A validator creates one container,
 * lets its children add to LstChildrenException, and attaches the container to its parent only on
 * failure. The enums are used as plain integers, so changing a member's value changes the code
 * recorded in errors.
 */
namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    public class cActeDeVente_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum ActeDeVenteChildrenException { NonDefinie = 0, Depot = 1, Formalite = 2, CertificatMinute = 3 }

        public cActeDeVente_Exception(int pIType)
            : base(pIType)
        {
        }

        /// <summary>
        /// This overload also forwards a second string to the base constructor alongside the type
        /// code; the single-argument form passes only the code.
        /// </summary>
        public cActeDeVente_Exception(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        {
        }
    }

    public class cActeVente_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum ActeVenteChildrenException { NonDefinie = 0, Redacteur = 1, PrixVente = 2, LstDroits = 3, LstParties = 4, LstImmeubleActe = 5, TexteActe = 6 }

        public cActeVente_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    public class cDeclaration_Fiscale_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum DeclarationFiscaleChildrenException { NonDefinie = 0, PrixAcquisition = 1, DatePublication = 2 }

        public cDeclaration_Fiscale_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    public class cDepot_Acte_Vente_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        /// <summary>
        /// Unlike most enums here, this one has no NonDefinie member, so zero is the real code for
        /// ActionCH rather than an unset marker. An integer code that was never assigned therefore
        /// reads the same as ActionCH.
        /// </summary>
        public enum DepotActeVenteChildrenException { ActionCH = 0, Natureformalite = 1, Dateacte = 2, strTypedocument = 3, Charges = 4, Extraitm1 = 5, Personnes = 6 }

        public cDepot_Acte_Vente_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    public class cDroit_Acquereur_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum DroitAcquereurChildrenException { NonDefinie = 0, Identifiant = 1, TypeDroit = 2 }

        public cDroit_Acquereur_Exception(int pIType)
            : base(pIType)
        {
        }

        public cDroit_Acquereur_Exception(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        {
        }
    }

    public class cDroits_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum DroitsChildrenException { NonDefinie = 0, NumeroArticleCGI = 1, NumeroParagrapheCGI = 2, NumeroAlineaCGI = 3, Assiette = 4, CodeDepartement = 5, CodeCommune = 6 }

        public cDroits_Exception(int pIType)
            : base(pIType)
        {
        }

        public cDroits_Exception(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        {
        }
    }

    public class cFormalite_Acte_Vente_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        /// <summary>
        /// Also starts at Redacteur = 0 with no NonDefinie member. Its codes are therefore shifted
        /// by one from the same names in ActeVenteChildrenException: Redacteur is 1 there and 0
        /// here, and PrixVente is 2 there against Prixvente 1 here.
        /// </summary>
        public enum FormaliteActeVenteChildrenException { Redacteur = 0, Prixvente = 1, Droits = 2, Parties = 3, ImmeubleActe = 4, TexteActe = 5 }

        public cFormalite_Acte_Vente_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    public class cImmeubleActe_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum ImmeubleActeChildrenException { NonDefinie = 0, ImmeubleType = 1, LstVendeur = 2, LstDeclarationFiscale = 3, LstDroitAcquereur = 4 }

        public cImmeubleActe_Exception(int pIType)
            : base(pIType)
        {
        }

        public cImmeubleActe_Exception(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        {
        }
    }

    public class cPartie_normalisee_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        /// <summary>
        /// Each member after NonDefinie names one list, numbered 1 to 13, so a child error's code
        /// identifies which list failed.
        /// </summary>
        public enum PartieNormaliseeChildrenException { NonDefinie = 0, LstDateRedacteur = 1, LstQualificationJuridique = 2, LstEtatCivilParties = 3, LstDesignationImmeuble = 4, LstEffetRelatif = 5, LstAutresOperationsAPublier = 6, LstChargesConditions = 7, LstProprieteEntreeJouissance = 8, LstPrixModalitesPaiement = 9, LstDeclFiscale = 10, LstProjetLiqDroits = 11, LstMentionCloture = 12, LstRenvoisInfine = 13 }

        public cPartie_normalisee_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    public class cPartiesActe_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum PartiesActeChildrenException { NonDefinie = 0, LstPersonneBase = 1, Identifiant = 2 }

        public cPartiesActe_Exception(int pIType)
            : base(pIType)
        {
        }

        public cPartiesActe_Exception(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        {
        }
    }
}
