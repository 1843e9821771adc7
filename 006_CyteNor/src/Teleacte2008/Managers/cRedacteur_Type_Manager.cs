/*
 * Fills the writer block of the XML act, either from the office's folder variables and parameters
 * or from generic form data, and rebuilds form data from a writer block. FillRedacteur takes the
 * name from a VMAITRE variable and the place of residence from the requester's commune. The
 * BuildRedacteurFromGeneric overloads copy the name and locality Tags. BuildredacteurForGeneric
 * works in reverse and adds a signatory name, DN and signing date supplied by the caller.
 */
using System;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Etude;
using CyteNor.Knowledge.Frame;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte2008.Managers
{
    /// <summary>
    /// Classe permettant de contenir la logique des méthodes d'affectation signataire, etudeNotaire, rédacteurs...
    /// </summary>
    public static class cRedacteur_Type_Manager
    {

        #region METHODES

        /// <summary>
        /// Cette méthode a pour but de remplir les infos sur le rédacteur
        /// qui seront contenus dans le fichier XML
        /// </summary>
        public static cRedacteur FillRedacteur(CyteNor.Knowledge.DataManager.IBoFolderInova pBoFolderInova, CyteNor.Common.Etude.cParametres pOParams, IFrame pFrame)
        {
            //Création de l'objet XML
            cRedacteur oRedac = new cRedacteur();
            // The name stays empty when neither search finds a VMAITRE variable.
            string oNom = String.Empty;


            // Searches the common variables of the customer folder for the key VMAITRE, comparing
            // key and frame handle without regard to case; this first search also requires the
            // frame handle to match pFrame.strModele.
            CyteNor.Knowledge.DataManager.IVarCollection pCachVarsF20 = pBoFolderInova.iNot.Customer.Folder.CustomerFolderCommon.Vars;
            CyteNor.Knowledge.DataManager.IVar pVar = pCachVarsF20.Find(
                delegate(CyteNor.Knowledge.DataManager.IVar currentVar)
                {
                    bool boRetour = string.Compare(currentVar.strFrameHandle, pFrame.strModele, true) == 0;
                    boRetour &= string.Compare(currentVar.strKey, "VMAITRE", true) == 0;
                    return boRetour;
                }
                );
            // Only when the current model has no such variable does the second search accept a
            // VMAITRE variable from any other frame.
            if (pVar == null)
            {
                pVar = pCachVarsF20.Find(
                    delegate(CyteNor.Knowledge.DataManager.IVar currentVar)
                    {
                        bool boRetour = !(string.Compare(currentVar.strFrameHandle, pFrame.strModele, true) == 0);
                        boRetour &= string.Compare(currentVar.strKey, "VMAITRE", true) == 0;
                        return boRetour;
                    }
                    );
            }
            if (pVar != null)
            {
                oNom = pVar.strValue;
            }
            

            //Remplissage de l'objet xml
           
            oRedac.strNom = oNom;
            // Without parameters, the place of residence is left as the new cRedacteur holds it.
            if (pOParams != null)
            {
                oRedac.strLieuResidence = pOParams.Demandeur.strCommune;
            }

            return oRedac;
        }

        /// <summary>
        /// Méthode permettant de construire l'objet XML défini par les composants générique
        /// </summary>
        public static cRedacteur BuildRedacteurFromGeneric(cCommonRedacteur pCommonRedacteur)
        {
            // Delegates to the other overload with a fresh cRedacteur.
            return BuildRedacteurFromGeneric(pCommonRedacteur, new cRedacteur());
        }

        /// <summary>
        /// Méthode permettant de construire l'objet XML défini par les composants générique
        /// </summary>
        public static cRedacteur BuildRedacteurFromGeneric(cCommonRedacteur pCommonRedacteur, cRedacteur pRedacteur)
        {            
            // Fills and returns the same instance that was passed in; null Tags become empty
            // strings.
            pRedacteur.strNom = pCommonRedacteur.ComplexData_Name.Tag != null ? pCommonRedacteur.ComplexData_Name.Tag.ToString() : string.Empty;
            pRedacteur.strLieuResidence = pCommonRedacteur.ComplexData_Localite.Tag != null ? pCommonRedacteur.ComplexData_Localite.Tag.ToString() : string.Empty;

            return pRedacteur;
        }

        /// <summary>
        /// Construction de l'objet commonRedacteur à partir des données du XML
        /// </summary>
        public static void BuildredacteurForGeneric(cRedacteur pRedacteur, string pStrNameSignatory, string pStrDnSignatory, string pStrDateSign, ref cCommonRedacteur pCommonRedacteur)
        {
            pCommonRedacteur.ComplexData_Name = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_NOM, pRedacteur.strNom, pRedacteur.strNom);
            pCommonRedacteur.ComplexData_Localite = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_LOCALITE, pRedacteur.strLieuResidence, pRedacteur.strLieuResidence);

            // Signatory name, DN and signing date are not part of cRedacteur, so they come from
            // the arguments, each stored with the same string as both text and value.
            pCommonRedacteur.ComplexData_NomSignataire = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_SIGNATAIRE, pStrNameSignatory, pStrNameSignatory);
            pCommonRedacteur.ComplexData_DNSignataire = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_DNSIGNATAIRE, pStrDnSignatory, pStrDnSignatory);
            
            pCommonRedacteur.ComplexData_DateSignature = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_DATESIGNATURE, pStrDateSign, pStrDateSign);
        }

        #endregion METHODES
    }
}
