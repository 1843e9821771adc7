/*
 * Converts cadastral parcel data into the volume and cadastral reference objects used by the
 * tele-act XML. There are two separate paths. BuildListVolume takes an immovable's volumes for one
 * act number, already grouped by volume number, and copies each parcel together with its
 * grandparent address through BuildCadastre. BuildListVolumeFromGeneric takes a flat list of
 * generic cadastre entries, drops rows without a cadastre tag or tagged "TITLE", groups the rest
 * by volume number and fills each reference through BuildCadastreFromGeneric. The class keeps no
 * state; every member is static.
 */
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyteNor.Teleacte2008.Managers
{
    public class cVolume_Teleactes_Manager
    {
        /// <summary>
        /// Création des références cadastrales
        /// </summary>
        /// <param name="pImmeuble"></param>
        /// <returns></returns>
        public static List<cVolume_Teleactes_Type> BuildListVolume(CyteNor.Immeuble.DAL.cImmeuble pImmeuble, String pStrNumActe)
        {
            List<cVolume_Teleactes_Type> lstRef = new List<cVolume_Teleactes_Type>();
            // GetVolumes returns the parcels already grouped by volume number for the given act.
            // One output volume is built per key, in the dictionary's enumeration order, so an act
            // with no volumes gives an empty list.
            Dictionary<String, List<Immeuble.DAL.cCadastre>> dicVolume = pImmeuble.GetVolumes(pStrNumActe);
            cVolume_Teleactes_Type RefCad;
             
            foreach (String str in dicVolume.Keys)
            {
                RefCad = new cVolume_Teleactes_Type();
                RefCad.strNumero = str;
                foreach (Immeuble.DAL.cCadastre pCadastre in dicVolume[str])
                {
                    RefCad.LstCadastres.Add(BuildCadastre(pCadastre));
                }
                lstRef.Add(RefCad);
            }
            return lstRef;
        }

        /// <summary>
        /// Création d'une référence cadastrale télé-acte
        /// </summary>
        /// <param name="pCadastre"></param>
        /// <returns></returns>
        private static cReference_Cadastrale_Teleactes_Type BuildCadastre(CyteNor.Immeuble.DAL.cCadastre pCadastre)
        {
            cReference_Cadastrale_Teleactes_Type RefCadastre;
            // The address is taken two levels above the parcel, so the parcel must have a parent
            // whose own parent is the address; a parcel without one fails here with a null
            // reference.
            Immeuble.DAL.cAdresse pAdresse = pCadastre.Parent.Parent;//Adresse
             
            RefCadastre = new cReference_Cadastrale_Teleactes_Type();
            // Locality, commune, department, postal code and mortgage office all come from that
            // shared address, so parcels under one address get identical values for these fields.
            RefCadastre.StrLibelleCommuneINSEE = pAdresse.strLocalite;
            RefCadastre.strCodeCommuneTopad = pAdresse.strCodeCommune;
            RefCadastre.strCodeDepartement = pAdresse.strCodeDepartement;
            RefCadastre.strCodePostal = pAdresse.strCodePostal;
            // Areas are integers turned into text, so a zero area is written as "0" and is never
            // empty, unlike the generic path, which leaves a missing area null.
            RefCadastre.strContenanceAres = pCadastre.i32ContenanceARES.ToString();
            RefCadastre.strContenanceCa = pCadastre.i32ContenanceCA.ToString();
            RefCadastre.strContenanceHa = pCadastre.i32ContenanceHA.ToString();
            RefCadastre.strCodeBureauHypotheque = pAdresse.strCodeBureauHypotheque;
            RefCadastre.strNomBureauHypotheque = pAdresse.strNomBureauHypotheque;
            RefCadastre.strSection = pCadastre.strSection;
            // The prefix is copied only when present; otherwise the reference keeps the prefix it
            // was constructed with.
            if (!String.IsNullOrEmpty(pCadastre.strPrefixe))
            {
                RefCadastre.strPrefixe = pCadastre.strPrefixe;
            }
            RefCadastre.strNumero = pCadastre.strNumero;
            return RefCadastre;
        }

        #region Generique

        /// <summary>
        /// transforme une référence cadastrale en référence cadastrale pour les télé-actes
        /// </summary>
        /// <param name="pLstCadastres"></param>
        /// <returns></returns>
        public static cVolume_Teleactes_Type[] BuildListVolumeFromGeneric(List<cCommonCadastre> pLstCadastres)
        {
            // Here the grouping is done locally: entries are bucketed by volume number text before
            // any volume object is built.
            Dictionary<String, List<cReference_Cadastrale_Teleactes_Type>> dicVolume = new Dictionary<string, List<cReference_Cadastrale_Teleactes_Type>>();
            String strNumeroVolume;
            List<cReference_Cadastrale_Teleactes_Type> lstCadastres;

            foreach (cCommonCadastre pCommonCadastre in pLstCadastres)
            {
                // Only entries whose cadastre tag is set and is not the string "TITLE" are kept;
                // the cast requires that tag to be a string whenever it is set, otherwise it
                // throws.
                if (pCommonCadastre.complexData_Cadastre.Tag != null && (String)pCommonCadastre.complexData_Cadastre.Tag != "TITLE")
                {
                    // A missing volume number becomes the empty string, so all such entries share
                    // one volume numbered "". Example: volume tags "1", null, "1" give volume "1"
                    // with two references and volume "" with one.
                    strNumeroVolume = pCommonCadastre.complexData_NumeroVolume.Tag != null ? pCommonCadastre.complexData_NumeroVolume.Tag.ToString() : string.Empty;
                    if (!dicVolume.ContainsKey(strNumeroVolume))
                    {
                        lstCadastres = new List<cReference_Cadastrale_Teleactes_Type>();
                        dicVolume.Add(strNumeroVolume, lstCadastres);
                    }
                    dicVolume[strNumeroVolume].Add(BuildCadastreFromGeneric(pCommonCadastre));
                }
            }

            List<cVolume_Teleactes_Type> lstRef = new List<cVolume_Teleactes_Type>();
            cVolume_Teleactes_Type RefCad;

            // Volumes come out in the dictionary's enumeration order, and entries keep their input
            // order inside each one; empty or fully filtered input returns an empty array.
            foreach (String str in dicVolume.Keys)
            {
                RefCad = new cVolume_Teleactes_Type();
                RefCad.strNumero = str;
                // The references are handed over as an array through CadastresForXML, not through
                // LstCadastres as in BuildListVolume.
                RefCad.CadastresForXML = dicVolume[str].ToArray();
                lstRef.Add(RefCad);
            }
           return lstRef.ToArray();
        }

        /// <summary>
        /// Copies each generic field's tag text into the matching reference field and leaves the
        /// field null when the tag is null. Unlike BuildCadastre, it also fills strCommuneTopad and
        /// takes the commune label from the Topad label field rather than from an address.
        /// </summary>
        private static cReference_Cadastrale_Teleactes_Type BuildCadastreFromGeneric(cCommonCadastre pCommonCadastre)
        {
            return new cReference_Cadastrale_Teleactes_Type()
            {
                strCommuneTopad = pCommonCadastre.complexData_CommuneTopad.Tag != null ? pCommonCadastre.complexData_CommuneTopad.Tag.ToString() : null,
                StrLibelleCommuneINSEE = pCommonCadastre.complexData_LibelleCommuneTopad.Tag != null ? pCommonCadastre.complexData_LibelleCommuneTopad.Tag.ToString() : null,
                strCodeCommuneTopad = pCommonCadastre.complexData_CodeCommuneTopad.Tag != null ? pCommonCadastre.complexData_CodeCommuneTopad.Tag.ToString() : null,
                strCodeDepartement = pCommonCadastre.complexData_CodeDepartement.Tag != null ? pCommonCadastre.complexData_CodeDepartement.Tag.ToString() : null,
                strCodePostal = pCommonCadastre.complexData_CodePostal.Tag != null ? pCommonCadastre.complexData_CodePostal.Tag.ToString() : null,
                strContenanceAres = pCommonCadastre.complexData_ContenanceAres.Tag != null ? pCommonCadastre.complexData_ContenanceAres.Tag.ToString() : null,
                strContenanceCa = pCommonCadastre.complexData_ContenanceCa.Tag != null ? pCommonCadastre.complexData_ContenanceCa.Tag.ToString() : null,
                strContenanceHa = pCommonCadastre.complexData_ContenanceHa.Tag != null ? pCommonCadastre.complexData_ContenanceHa.Tag.ToString() : null,
                strCodeBureauHypotheque = pCommonCadastre.complexData_CodeBureauHypotheque.Tag != null ? pCommonCadastre.complexData_CodeBureauHypotheque.Tag.ToString() : null,
                strNomBureauHypotheque = pCommonCadastre.complexData_NomBureauHypotheque.Tag != null ? pCommonCadastre.complexData_NomBureauHypotheque.Tag.ToString() : null,
                strSection = pCommonCadastre.complexData_Section.Tag != null ? pCommonCadastre.complexData_Section.Tag.ToString() : null,
                strNumero = pCommonCadastre.complexData_Numero.Tag != null ? pCommonCadastre.complexData_Numero.Tag.ToString() : null,
                strPrefixe = pCommonCadastre.complexData_Prefixe.Tag != null ? pCommonCadastre.complexData_Prefixe.Tag.ToString() : null
            };
        }

        #endregion   
    }//Fin de la classe
}//Fin du namespace
