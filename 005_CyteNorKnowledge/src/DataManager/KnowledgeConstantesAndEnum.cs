namespace CyteNor.Knowledge.DataManager
{
    public struct VARFORMFIELD
    {
        /// <summary>
        /// Each constant is the name of a form field or variable looked up by exact string, so the
        /// case of every letter matters: some codes start with "v", others with "V", "c" or "t",
        /// and changing one breaks the match.
        /// </summary>
        public const string PRIX_DE_VENTE = "VZMTPRIX";
        /// <SUMMARY>
        /// vPRIX
        /// </SUMMARY>
        public const string PRIX_CESSION_FONDS_COMMERCE = "VPRIX";
        /// <summary>
        /// Codes starting with "c" sit beside values that are computed, as with the "c"
        /// assessment-base code next to its "t" total.
        /// </summary>
        public const string VALEUR_BIEN_IMMOBILIER = "cZPRIMME";
        public const string VALEUR_MOBILIER = "vZMTMEUB";
        /// <summary>
        /// The sale price, the real-estate value, the furniture value and this added charge are
        /// kept as separate fields.
        /// </summary>
        public const string CHARGE_AUGMENTENTIVE = "VZMTCHAR";

        /// <summary>
        /// Code of the field that holds the drafting notary.
        /// </summary>
        public const string NOTAIRE_REDACTEUR = "VMAITRE";
        public const string MONTANT_TOTAL_ASSIETTE = "tASSIETT";
        /// <summary>
        /// The "t" code holds the total assessment base and the "c" code the computed one; the two
        /// are separate fields.
        /// </summary>
        public const string MONTANT_CALCULER_ASSIETTE = "cASSIETT";

        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string DATE_INSCRIPTION_INITIALE_ACTE_RADIATION = "vDATINSCINI";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string VOLUME_INSCRIPTION_INITIALE_ACTE_RADIATION = "vVOLINSCINI";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string NUMERO_INSCRIPTION_INITIALE_ACTE_RADIATION = "vNUMINSCINI";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string DATE_RENOUVELLEMENT_ACTE_RADIATION = "vDATRENINSC";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string VOLUME_RENOUVELLEMENT_ACTE_RADIATION = "vVOLRENINSC";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string NUMERO_RENOUVELLEMENT_ACTE_RADIATION = "vNUMRENINSC";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string DATE_AVENANT_ACTE_RADIATION = "vDATAVEINSC";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string VOLUME_AVENANT_ACTE_RADIATION = "vVOLAVEINSC";
        /// <summary>
        /// Variables servent aux répertoires des acte de radiation
        /// </summary>
        public const string NUMERO_AVENANT_ACTE_RADIATION = "vNUMAVEINSC";

        /// <summary>
        /// Loan fields: amount, last-instalment dates per loan kind, ancillary rate and amount, and
        /// the loan rate.
        /// </summary>
        public const string MONTANT_DU_PRET = "vZMTPRET";

        public const string DATE_DERNIERE_ECHEANCE_DU_PRET = "vZDATEDE";

        /// <summary>
        /// The field codes are crossed: the HC constant uses "vZDATPP2" and the HC2 constant uses
        /// "vZDATPP1", so the suffixes cannot be derived from the constant names.
        /// </summary>
        public const string DATE_DERNIERE_ECHEANCE_DU_PRET_PPD_HC = "vZDATPP2";
        public const string DATE_DERNIERE_ECHEANCE_DU_PRET_PPD_HC2 = "vZDATPP1";

        public const string DATE_DERNIERE_ECHEANCE_DU_PRET_PPD = "vZDATDD1";

        /// <summary>
        /// The PV variant uses the suffixes 1 and 2 in the same order as the constant names.
        /// </summary>
        public const string DATE_DERNIERE_ECHEANCE_DU_PRET_PV = "vZDATDV1";
        public const string DATE_DERNIERE_ECHEANCE_DU_PRET_PV2 = "vZDATDV2";

        public const string TAUX_ACCESSOIRES = "vZTAUXAC";
        /// <summary>
        /// The ancillary amount uses a "c" code while the ancillary rate uses "vZTAUXAC".
        /// </summary>
        public const string MONTANT_ACCESSOIRES = "cZMTACCE";

        public const string TAUX_DU_PRET = "vZTAUXPR";

        public const string DATE_DE_L_ACTE = "vDATACT";
        
        public const string DATE_DE_FIN_D_EFFETS = "vZDATEXP";

        /// <summary>
        /// Each published reference is a date, volume and number triple, and the three fields of a
        /// group are used together.
        /// </summary>
        public const string DATE_EFFET_RELATIF_PUBLIE = "vDPUBEF";
        public const string VOLUME_EFFET_RELATIF_PUBLIE = "vVOLEF";
        public const string NUMERO_EFFET_RELATIF_PUBLIE = "vNUMEF";
        /// <summary>
        /// Triple for the rectifying certificate.
        /// </summary>
        public const string ATT_RECT_DATE = "vDPUBAT";
        public const string ATT_RECT_VOLUME = "vVOLAT";
        public const string ATT_RECT_NUMERO = "vNUMAT";
        /// <summary>
        /// Amount of the reloadable sum.
        /// </summary>
        public const string MONTANT_SOMME_RECHARGEABLE = "vZMTPRECH";

        /// <summary>
        /// Loan amount on the HC side, kept apart from "vZMTPRET".
        /// </summary>
        public const string MONTANT_DU_PRET_HC = "vZMTPMHC";


        /// <summary>
        /// Date, volume and number of the renewed registration; the release-deed variants above use
        /// their own codes.
        /// </summary>
        public const string DATE_RENOUVELLEMENT = "vDATINR";
        public const string VOLUME_RENOUVELLEMENT = "vVOLINR";
        public const string NUMERO_RENOUVELLEMENT = "vNUMINR";


        /// <summary>
        /// Initial registration triple, separate from the release-deed fields "vDATINSCINI" and the
        /// others.
        /// </summary>
        public const string DATE_INSCRIPTION_INITIALE = "vDATINS";
        public const string VOLUME_INSCRIPTION_INITIALE = "vVOLINS";
        public const string NUMERO_INSCRIPTION_INITIALE = "vNUMINS";

        /// <summary>
        /// pour DIAGNOSTIC TECHNIQUE IMMOBILIER
        /// </summary>
        public const string MONTANT_PRIX_EVALUATION = "vMTTIND";



        #region 'test GEN   25/01/2007
        /// <summary>
        /// attributive
        /// </summary>
        public const string DATE_ACTE_BORR_ATTR = "vDATREC";


        /// <summary>
        /// radiation
        /// </summary>
        public const string DATE_ACTE_ACTR = "vINDDA";
        /// <summary>
        /// radiation
        /// </summary>
        public const string DATE_REGULARISATION_ACTR_FORMALITE_INITIALE = "vDATDEP";
        /// <summary>
        /// radiation
        /// </summary>
        public const string VOLUME_REGULARISATION_ACTR_FORMALITE_INITIALE = "vVOLDEP";
        /// <summary>
        /// radiation
        /// </summary>
        public const string NUMERO_REGULARISATION_ACTR_FORMALITE_INITIALE = "vNUMDEP";
        /// <summary>
        /// radiation
        /// </summary>
        public const string DATE_REGULARISATION_ACTR_REJET = "vXDATEM";
        /// <summary>
        /// radiation
        /// </summary>
        public const string VOLUME_REGULARISATION_ACTR_REJET = "vVOLATR";
        /// <summary>
        /// radiation
        /// </summary>
        public const string NUMERO_REGULARISATION_ACTR_REJET = "vNUMATR";

        /// <summary>
        /// attributive
        /// </summary>
        public const string DATE_REGULARISATION_ATTR_FORMALITE_INITIALE = "vDEPDA";
        /// <summary>
        /// attributive
        /// </summary>
        public const string VOLUME_REGULARISATION_ATTR_FORMALITE_INITIALE = "vVOLATR";
        /// <summary>
        /// attributive
        /// </summary>
        public const string NUMERO_REGULARISATION_ATTR_FORMALITE_INITIALE = "vNUMATR";
        /// <summary>
        /// attributive
        /// </summary>
        public const string DATE_REGULARISATION_ATTR_REJET = "vXDATEM";
        /// <summary>
        /// attributive
        /// </summary>
        public const string VOLUME_REGULARISATION_ATTR_REJET = "vVOLATR";
        /// <summary>
        /// attributive
        /// </summary>
        public const string NUMERO_REGULARISATION_ATTR_REJET = "vNUMATR";



        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_FORMALITE_INITIALE_PVEN = "vDEPPV";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string VOLUME_BORR_FORMALITE_INITIALE_PVEN = "vVOLPV";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_FORMALITE_INITIALE_PVEN = "vNUMPV";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_FORMALITE_INITIALE_HCON = "vDEPHC";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string VOLUME_BORR_FORMALITE_INITIALE_HCON = "vVOLHC";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_FORMALITE_INITIALE_HCON = "vNUMHC";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_FORMALITE_INITIALE_PPRD = "vDEPPPD";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string VOLUME_BORR_FORMALITE_INITIALE_PPRD = "vVOLPPD";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_FORMALITE_INITIALE_PPRD = "vNUMPPD";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_FORMALITE_INITIALE_HCOR = "vDEPHR";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string VOLUME_BORR_FORMALITE_INITIALE_HCOR = "vVOLHR";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_FORMALITE_INITIALE_HCOR = "vNUMHR";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_REJET_PVEN = "vXDATPV";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_REJET_PVEN = "vXNUMPV";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_REJET_HCON = "vXDATHC";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_REJET_HCON = "vXNUMHC";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_REJET_HCOR = "vXDATHR";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_REJET_HCOR = "vXNUMHR";

        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string DATE_BORR_REJET_PPRD = "vXDATPPD";
        /// <summary>
        /// BORDEREAU
        /// </summary>
        public const string NUMERO_BORR_REJET_PPRD = "vXNUMPPD";

        /// <summary>
        /// BORDEREAU - pour le cas des BORDERAUX ou l'on trouve la qualité "effet rel.borr" : lors d'un avenant radiation
        /// </summary>
        public const string DATE_EFFET_BORR = "vDATEBR";
        #endregion




        /// <summary>
        /// DIAGNOSTIC DE PERFORMANCE ENERGETIQUE IMMOBILIER
        /// </summary>
        public const string PRIX_EVALUATION = "vXSEVALY";

        /// <summary>
        /// DIAGNOSTIC DE PERFORMANCE ENERGETIQUE IMMOBILIER
        /// </summary>
        public const string PRIX_EVALUATION2 = "vXSEVALU";

        /// <summary>
        /// DIAGNOSTIC DE PERFORMANCE ENERGETIQUE IMMOBILIER
        /// </summary>
        public const string DATE_SIGNATURE_COMPROMIS = "vDATEPV";



    }

    /// <summary>
    /// Key names for the fields read from an IMA entry.
    /// </summary>
    public struct VARIMAKEY
    {
        public const string NUMERO = "NUMERO";
        
        public const string OCCURENCE = "OCCURENCE";
        
        public const string TYPE = "TYPE";
        
        public const string CODEPOSTAL = "CODEPOSTAL";
        
        public const string VILLE = "VILLE";
        
        public const string ADRESSE1 = "ADRESSE1";
        
        public const string ADRESSE2 = "ADRESSE2";
        
        /// <summary>
        /// The QUALITE constant holds the string "CONTEXT", so a lookup by quality uses that key.
        /// </summary>
        public const string QUALITE = "CONTEXT";
    }


    ///<summary>
    /// Mode de mise a jour des variables, utilise lors d'une selection d'IMA
    ///</summary>
    public enum VAR_UPDATE_MODE
    {
        ///<summary>
        /// Mise a jour entierement bloquée 
        ///</summary>
        No,
        ///<summary>
        ///Mise a jour permanante
        ///</summary>
        Yes,
        ///<summary>
        /// Mise ajour avec demande
        ///</summary>
        Prompt
    }
}
