/*
 * Converts a natural person between the generic form model and the XML act types; in the form
 * model, each field is a complex data item carrying a Tag value. BuildPartieFromGeneric and
 * BuildPartiePhysiqueFromGeneric go from form to XML. The first wraps the person in a cPartiesActe
 * and fills in defaults for missing values, while the second copies Tags straight into
 * array-backed properties. BuildPersonForGeneric goes the other way, from XML back to form data.
 * Addresses are handed to cAdresse_Type_Manager in both directions, and enum values are turned
 * into display text by index lookups in cComposantsGeneriquesEnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;

namespace CyteNor.Teleacte2008.Managers
{
    /// <summary>
    /// Mamagers destiné à regrouper la logique metier pour la gestion de la construction d'une personne.
    /// </summary>
    public class cPersonne_Physique_Type_Manager : cPersonne_TypeBase_Manager
    {
        #region METHODES

        /// <summary>
        /// Méthode permettant de rajouter la sectionWF de Prenoms dans l'objet personne physique
        /// </summary>
        public static void BuildPrenomsFromGeneric(ref cPersonne_Physique_Type PrenomEtatCivilNo, cCommonPersonnePhysique pPerson)
        {
            // Adds one entry for each first-name slot whose Tag is not null, numbered by slot
            // rather than by position: a null second name with a third present gives entries
            // numbered 1 and 3. An empty string Tag still produces an entry. Entries are appended
            // to PrenomEtatCivilNo.EtatCivil.LstPrenom, so EtatCivil must already be set.
            cPrenom_Etat_Civil_Type oPrenomEtatCivilType = null;
            if (pPerson.complexData_Prenom1.Tag != null)
            {
                oPrenomEtatCivilType = new cPrenom_Etat_Civil_Type();
                oPrenomEtatCivilType.strNumero = Convert.ToString(1);
                oPrenomEtatCivilType.strPrenom = pPerson.complexData_Prenom1.Tag.ToString();
                PrenomEtatCivilNo.EtatCivil.LstPrenom.Add(oPrenomEtatCivilType);
            }

            if (pPerson.complexData_Prenom2.Tag != null)
            {
                oPrenomEtatCivilType = new cPrenom_Etat_Civil_Type();
                oPrenomEtatCivilType.strNumero = Convert.ToString(2);
                oPrenomEtatCivilType.strPrenom = pPerson.complexData_Prenom2.Tag.ToString();
                PrenomEtatCivilNo.EtatCivil.LstPrenom.Add(oPrenomEtatCivilType);
            }

            if (pPerson.complexData_Prenom3.Tag != null)
            {
                oPrenomEtatCivilType = new cPrenom_Etat_Civil_Type();
                oPrenomEtatCivilType.strNumero = Convert.ToString(3);
                oPrenomEtatCivilType.strPrenom = pPerson.complexData_Prenom3.Tag.ToString();
                PrenomEtatCivilNo.EtatCivil.LstPrenom.Add(oPrenomEtatCivilType);
            }
        }

        /// <summary>
        /// Méthode permettant de construire un objet xml avec les données génériques.
        /// </summary>
        public static cPartiesActe BuildPartieFromGeneric(cCommonPersonnePhysique pPerson)
        {
            // Builds one party holding a single natural person; the party and the person both
            // receive the displayed ID text.
            cPartiesActe oPartiesActe = new cPartiesActe();
            //XML
            cPersonne_Physique_Type oPersonnePhysiqueType = new cPersonne_Physique_Type(pPerson.complexData_ID.StrValueToDisplay);

            oPartiesActe.strIdentifiant = pPerson.complexData_ID.StrValueToDisplay;

            // The regime Tag is cast without a null check, so it must hold a boxed
            // Enum_Regime_Matrimonial.
            if ((Enum_Regime_Matrimonial)pPerson.complexData_RegimePatrimonial.Tag == Enum_Regime_Matrimonial.Pactecivildesolidarite
                ||(Enum_Regime_Matrimonial)pPerson.complexData_RegimePatrimonial.Tag == Enum_Regime_Matrimonial.Cteconventionnellemeublesetacquets
                ||(Enum_Regime_Matrimonial)pPerson.complexData_RegimePatrimonial.Tag == Enum_Regime_Matrimonial.Divorce)
            {
                // For these three regimes the regime and the spouse name are copied, and the
                // spouse name Tag must not be null; for every other regime neither is set.
                oPersonnePhysiqueType.RegimeMatrimonialSpecified = true;
                oPersonnePhysiqueType.RegimeMatrimonial = (Enum_Regime_Matrimonial)pPerson.complexData_RegimePatrimonial.Tag;
                oPersonnePhysiqueType.strNomconjoint = pPerson.complexData_NomConjoint.Tag.ToString();
            }

            // EtatCivil is given a fresh instance before any civil-status field is set and before
            // BuildPrenomsFromGeneric appends to its LstPrenom.
            oPersonnePhysiqueType.EtatCivil = new cEtat_Civil_Type();

            // A null civility Tag falls back to monsieur and a null name Tag to an empty string; a
            // non-null Tag must already be of the cast type.
            oPersonnePhysiqueType.EtatCivil.Civilite = pPerson.complexData_Civilite.Tag != null ? (Enum_Civilite)pPerson.complexData_Civilite.Tag : Enum_Civilite.monsieur;
            oPersonnePhysiqueType.EtatCivil.strNom = pPerson.complexData_Nom.Tag != null ? (string)pPerson.complexData_Nom.Tag : string.Empty;


            // The birth department is trimmed to its code part: longer values keep two characters,
            // or three when they start with "97". For example
            // "75 Paris" gives "75", "971 Guadeloupe" gives "971", and "974" stays "974".
            string strDeptNaissance = pPerson.complexData_DepartementNaissance.Tag != null ? pPerson.complexData_DepartementNaissance.Tag.ToString() : string.Empty;
            if (!string.IsNullOrEmpty(strDeptNaissance))
            {
                if (strDeptNaissance.Length > 2)
                {
                    if (strDeptNaissance.Substring(0, 2) == "97" && strDeptNaissance.Length > 2)
                    {
                        oPersonnePhysiqueType.EtatCivil.strDepartementNaissance = strDeptNaissance.Substring(0, 3);
                    }
                    else
                    {
                        oPersonnePhysiqueType.EtatCivil.strDepartementNaissance = strDeptNaissance.Substring(0, 2);
                    }
                }
                else
                {
                    oPersonnePhysiqueType.EtatCivil.strDepartementNaissance = strDeptNaissance;
                }
            }

            // A missing or empty birth country becomes "FRANCE", so this method always outputs a
            // country label.
            oPersonnePhysiqueType.EtatCivil.strLibellePaysNaissance = pPerson.complexData_PaysNaissance.Tag != null ? (string)pPerson.complexData_PaysNaissance.Tag : string.Empty;
            if (string.IsNullOrEmpty(oPersonnePhysiqueType.EtatCivil.strLibellePaysNaissance))
            {
                oPersonnePhysiqueType.EtatCivil.strLibellePaysNaissance = "FRANCE";
            }

            // The date Tag is expected to be a cDateNaissance object, and only its strValue is
            // copied.
            oPersonnePhysiqueType.EtatCivil.DateNaissance.strValue = pPerson.complexData_DateNaissance.Tag != null ? ((CyteNor.Common.ComposantGenerique.cDateNaissance)pPerson.complexData_DateNaissance.Tag).strValue : string.Empty;
            oPersonnePhysiqueType.EtatCivil.strCommuneNaissance = pPerson.complexData_CommuneNaissance.Tag != null ? (string)pPerson.complexData_CommuneNaissance.Tag : string.Empty;
            BuildPrenomsFromGeneric(ref oPersonnePhysiqueType, pPerson);

            // One address, built from pPerson.Adresse, is added to the person, and the person is
            // the only entry added to the party.
            oPersonnePhysiqueType.LstAdresses.Add(cAdresse_Type_Manager.BuildAdresseFromGeneric(pPerson.Adresse));
            oPartiesActe.LstPersonneTypeBase.Add(oPersonnePhysiqueType);
            return oPartiesActe;
        }

        /// <summary>
        /// BuildPartiePhysiqueFromGeneric
        /// </summary>
        public static cPersonne_Physique_Type BuildPartiePhysiqueFromGeneric(cCommonPersonnePhysique pCommonPersonne)
        {
            // Builds the person directly, with identifier "0" and no cPartiesActe wrapper. Unlike
            // BuildPartieFromGeneric, Tags are cast as they are, so null name or birth fields stay
            // null, no country default applies, and the civility and regime Tags must hold their
            // enums.
            cPersonne_Physique_Type oPersone = new cPersonne_Physique_Type("0");

            oPersone.EtatCivil.Civilite = (Enum_Civilite) pCommonPersonne.complexData_Civilite.Tag;

            oPersone.EtatCivil.strNom = (string) pCommonPersonne.complexData_Nom.Tag;
            List<cPrenom_Etat_Civil_Type> lstPrenom = new List<cPrenom_Etat_Civil_Type>();

            cPrenom_Etat_Civil_Type oPrenom;
            // A first name is skipped when its Tag text is empty, whereas BuildPrenomsFromGeneric
            // skips only null Tags. Here the Tag itself must be non-null because ToString is
            // called on it; numbering still follows the slot.
            if (!string.IsNullOrEmpty(pCommonPersonne.complexData_Prenom1.Tag.ToString()))
            {
                oPrenom = new cPrenom_Etat_Civil_Type();
                oPrenom.strNumero = "1";
                oPrenom.strPrenom = pCommonPersonne.complexData_Prenom1.Tag.ToString();
                lstPrenom.Add(oPrenom);
            }

            if (!string.IsNullOrEmpty(pCommonPersonne.complexData_Prenom2.Tag.ToString()))
            {
                oPrenom = new cPrenom_Etat_Civil_Type();
                oPrenom.strNumero = "2";
                oPrenom.strPrenom = pCommonPersonne.complexData_Prenom2.Tag.ToString();
                lstPrenom.Add(oPrenom);
            }

            if (!string.IsNullOrEmpty(pCommonPersonne.complexData_Prenom3.Tag.ToString()))
            {
                oPrenom = new cPrenom_Etat_Civil_Type();
                oPrenom.strNumero = "3";
                oPrenom.strPrenom = pCommonPersonne.complexData_Prenom3.Tag.ToString();
                lstPrenom.Add(oPrenom);
            }

            // First names and addresses are gathered into lists and assigned as arrays through the
            // ForXml properties, rather than appended to LstPrenom and LstAdresses.
            oPersone.EtatCivil.PrenomForXml = lstPrenom.ToArray();
            // The date Tag is a cDateNaissance, as in BuildPartieFromGeneric.
            if (pCommonPersonne.complexData_DateNaissance.Tag != null && !string.IsNullOrEmpty(pCommonPersonne.complexData_DateNaissance.Tag.ToString()))
                oPersone.EtatCivil.DateNaissance.strValue = ((CyteNor.Common.ComposantGenerique.cDateNaissance)pCommonPersonne.complexData_DateNaissance.Tag).strValue;

            oPersone.EtatCivil.strCommuneNaissance = (string) pCommonPersonne.complexData_CommuneNaissance.Tag;
            oPersone.EtatCivil.strDepartementNaissance = (string) pCommonPersonne.complexData_DepartementNaissance.Tag;
            oPersone.EtatCivil.strLibellePaysNaissance = (string) pCommonPersonne.complexData_PaysNaissance.Tag;
            List<cAdresse_Type> lstAdresse = new List<cAdresse_Type>();
            lstAdresse.Add(cAdresse_Type_Manager.BuildAdresseFromGeneric(pCommonPersonne.Adresse));
            oPersone.AdressesForXml = lstAdresse.ToArray();
            // The regime and spouse name are copied for every regime, not only for the three
            // handled in BuildPartieFromGeneric.
            oPersone.RegimeMatrimonial =
               (Enum_Regime_Matrimonial)
                   pCommonPersonne.complexData_RegimePatrimonial.Tag;
            oPersone.strNomconjoint = (string) pCommonPersonne.complexData_NomConjoint.Tag; 
            return oPersone;
        }

        /// <summary>
        /// Méthode construisant l'objet cCommonPersonnePhysique à partir d'un objet personne physique
        /// </summary>
        public static void BuildPersonForGeneric(cPersonne_Physique_Type pPersonne, string pStrID, object pQualite, ref cCommonPersonnePhysique pCommonPersonne)
        {
            // Passes a local list so that callers with no use for the acquirer labels can call the
            // shorter overload; the label added to it is discarded.
            List<string> pLstStrAcquereurs = new List<string>();
            BuildPersonForGeneric(pPersonne, pStrID, pQualite, ref pCommonPersonne, ref pLstStrAcquereurs);
        }

        /// <summary>
        /// Méthode construisant l'objet cCommonPersonnePhysique à partir d'un objet personne physique
        /// </summary>
        public static void BuildPersonForGeneric(cPersonne_Physique_Type pPersonne, string pStrID, object pQualite, ref cCommonPersonnePhysique pCommonPersonne, ref List<string> pLstStrAcquereurs)
        {
            // Each field becomes a new complex data item built from a type ID, a text form and a
            // value. The ID string serves both as the party ID and, further down, as the client
            // number.
            pCommonPersonne.complexData_ID = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_ID, pStrID, pStrID);
            // pQualite must not be null, since its ToString supplies the text; the object itself
            // is kept as the value.
            pCommonPersonne.complexData_Qualite = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_QUALITE, pQualite.ToString(), pQualite);
            pCommonPersonne.complexData_Civilite = new cCommonComplexListData(
                ComplexDataTypeID.PARTIE_CIVILITE, GetCivilite(pPersonne.EtatCivil.Civilite),
                pPersonne.EtatCivil.Civilite, cCADGenericsManager.BuildListCivilite());
            pCommonPersonne.complexData_Nom = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_NOM, pPersonne.EtatCivil.strNom, pPersonne.EtatCivil.strNom);
            // Appends one "civility name" label per call to the caller's list, so calling once per
            // buyer collects all of them in order.
            pLstStrAcquereurs.Add(string.Format("{0} {1}", GetCivilite(pPersonne.EtatCivil.Civilite), pPersonne.EtatCivil.strNom));

            string strPrenom1 = string.Empty;
            string strPrenom2 = string.Empty;
            string strPrenom3 = string.Empty;
            // Only the first three first names are kept, and missing ones stay empty strings. A
            // list of four fills slots 1 to 3 and drops the fourth; a list of one leaves slots 2
            // and 3 empty.
            for (int i = 0; i < pPersonne.EtatCivil.LstPrenom.Count; i++)
            {
                if (i == 0) strPrenom1 = pPersonne.EtatCivil.LstPrenom[i].strPrenom;
                if (i == 1) strPrenom2 = pPersonne.EtatCivil.LstPrenom[i].strPrenom;
                if (i == 2) strPrenom3 = pPersonne.EtatCivil.LstPrenom[i].strPrenom;
            }

            pCommonPersonne.complexData_Prenom1 = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_PRENOM1, strPrenom1, strPrenom1);
            pCommonPersonne.complexData_Prenom2 = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_PRENOM2, strPrenom2, strPrenom2);
            pCommonPersonne.complexData_Prenom3 = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_PRENOM3, strPrenom3, strPrenom3);

            // The title is the surname followed by each non-empty first name, with a space after
            // every part. Surname X with first names A and B gives "X A B ", including the
            // trailing space.
            StringBuilder sbTitle = new StringBuilder(string.Format("{0}{1}", pPersonne.EtatCivil.strNom, " "));
            if (!string.IsNullOrEmpty(strPrenom1)) sbTitle.AppendFormat("{0}{1}", strPrenom1, " ");
            if (!string.IsNullOrEmpty(strPrenom2)) sbTitle.AppendFormat("{0}{1}", strPrenom2, " ");
            if (!string.IsNullOrEmpty(strPrenom3)) sbTitle.AppendFormat("{0}{1}", strPrenom3, " ");

            pCommonPersonne.StrTitle = sbTitle.ToString();
            pCommonPersonne.complexData_NumClient = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_NUMCLIENT, pStrID, pStrID);

            // Only the first address is converted; with a null or empty list,
            // pCommonPersonne.Adresse keeps whatever it held before.
            if (pPersonne.LstAdresses != null && pPersonne.LstAdresses.Count > 0)
            {
                cCommonAddress OCommonAdresse = new cCommonAddress();
                cAdresse_Type_Manager.BuildAddressForGeneric(pPersonne.LstAdresses.FirstOrDefault(), ref OCommonAdresse);
                pCommonPersonne.Adresse = OCommonAdresse;
            }
            // The birth date text is formatted by cDateSection from the XML value as a numeric
            // date, while the stored value is the DateNaissance object itself.
            CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.cDateSection dsDateNaissance =
                new CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.cDateSection(pPersonne.EtatCivil.DateNaissance.strValueForXml, "NumericDate");
            pCommonPersonne.complexData_DateNaissance = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_DATENAISSANCE, dsDateNaissance.FormatedDate, pPersonne.EtatCivil.DateNaissance);
            pCommonPersonne.complexData_CommuneNaissance = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_COMMUNENAISSANCE, pPersonne.EtatCivil.strCommuneNaissance, pPersonne.EtatCivil.strCommuneNaissance);
            pCommonPersonne.complexData_DepartementNaissance = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_DEPARTEMENTNAISSANCE, pPersonne.EtatCivil.strDepartementNaissance, pPersonne.EtatCivil.strDepartementNaissance);
            pCommonPersonne.complexData_PaysNaissance = new cCommonComplexData(
                ComplexDataTypeID.PARTIE_PAYSNAISSANCE, pPersonne.EtatCivil.strLibellePaysNaissance, pPersonne.EtatCivil.strLibellePaysNaissance);
            // The regime text comes from GetRegimeMatrimonial, which blanks the error and none
            // values; the list of choices comes from cCADGenericsManager.
            pCommonPersonne.complexData_RegimePatrimonial = new cCommonComplexListData(
                ComplexDataTypeID.PARTIE_REGIMEMATRIMONIAL, GetRegimeMatrimonial(pPersonne.RegimeMatrimonial), pPersonne.RegimeMatrimonial, cCADGenericsManager.BuildListRegimeMatrimonial());
            // A null spouse name is stored as an empty string in both the text and the value.
            pCommonPersonne.complexData_NomConjoint = new cCommonComplexData(ComplexDataTypeID.PARTIE_NOMCONJOINT, pPersonne.strNomconjoint == null ? string.Empty : pPersonne.strNomconjoint, pPersonne.strNomconjoint == null ? string.Empty : pPersonne.strNomconjoint);

        }

        /// <summary>
        /// Looks the text up by the enum's integer value before testing the value, so even
        /// RegimeError and Sans must map to a valid index; those two then return an empty string.
        /// </summary>
        private static string GetRegimeMatrimonial(Enum_Regime_Matrimonial pRegime)
        {
            string strRetour = cComposantsGeneriquesEnum.strTypeRegime[(int)pRegime];
            if (pRegime == Enum_Regime_Matrimonial.RegimeError
                || pRegime == Enum_Regime_Matrimonial.Sans)
            {
                strRetour = String.Empty;
            }
            return strRetour;
        }

        /// <summary>
        /// Returns the civility text stored in strCivilite at the enum's integer value, so every
        /// civility value must be a valid index into that table.
        /// </summary>
        private static string GetCivilite(Enum_Civilite pCivilite)
        {
            return cComposantsGeneriquesEnum.strCivilite[(int)pCivilite];
        }

        #endregion METHODES
    }
}
