using System.Collections.Generic;
using System.Linq;
using Ges = CyteNor.Immeuble.DAL;

namespace CyteNor.Teleacte2008.Managers
{
    public class cLot_Copropriete_Type_Manager
    {
        /// <summary>
        /// Recupère les éléments de type lot de copropriété depuis un objet immeuble
        /// </summary>
        /// <param name="pImmeuble">Immeuble modèle (l'immeuble à publier)</param>
        /// <param name="pImmeubleParent">Immeuble parent (le complexe)</param>
        /// <returns>La liste des lots de copropriété</returns>
        public static List<ComposantGenerique.Xml.DAL.cLot_Copropriete_Type> BuildLot(Ges.cImmeuble pImmeuble, Ges.cImmeuble pImmeubleParent)
        {
            // Always returns exactly one lot, the one whose record in the parent complex matches
            // this building's ID.
            List<ComposantGenerique.Xml.DAL.cLot_Copropriete_Type> LstLot = new List<ComposantGenerique.Xml.DAL.cLot_Copropriete_Type>();
            ComposantGenerique.Xml.DAL.cLot_Copropriete_Type lot = new ComposantGenerique.Xml.DAL.cLot_Copropriete_Type();
            lot.strNumero = GetNumLot(pImmeubleParent, pImmeuble.strID);

            LstLot.Add(lot);
            return LstLot;
        }

        /// <summary>
        /// Finds the lot number in the parent complex whose record number equals pStrNumImmeuble,
        /// and returns "0" when none matches. The parent must be a cImmeubleComplexe or the cast
        /// throws.
        /// </summary>
        private static string GetNumLot(Ges.cImmeuble pImmeubleParent, string pStrNumImmeuble)
        {
            string NumLot = "0";

            Ges.cImmeubleComplexe immeubleParent = (Ges.cImmeubleComplexe)pImmeubleParent;

            foreach (Ges.cLot nLot in immeubleParent.Lots)
            {
                if (nLot.strNumFiche == pStrNumImmeuble)
                {
                    NumLot = nLot.strNumLot;
                    // The first match wins, so duplicate record numbers give the earliest lot.
                    break;
                }
            }

            return NumLot;
        }


        /// <summary>
        /// Retourne la liste "Xml" des lots de copropriété
        /// </summary>
        /// <param name="pLstCommonLot">Liste commune des lots de copropriété</param>
        /// <returns>Un tableau de type "cLot_Copropriete_Type"</returns>
        public static ComposantGenerique.Xml.DAL.cLot_Copropriete_Type[] BuildLotFromGeneric(List<Teleacte.Base.BAL.ActeLibre.cCommonLot> pLstCommonLot)
        {
            List<ComposantGenerique.Xml.DAL.cLot_Copropriete_Type> lstLot = new List<ComposantGenerique.Xml.DAL.cLot_Copropriete_Type>();
            ComposantGenerique.Xml.DAL.cLot_Copropriete_Type lot;
            // A lot whose tag is null gets a null field, so that field is left empty in the XML. A
            // null list throws.
            foreach (Teleacte.Base.BAL.ActeLibre.cCommonLot commonLot in pLstCommonLot)
            {
                lot = new CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cLot_Copropriete_Type();
                lot.strNumero = commonLot.complexData_Numero.Tag != null ? commonLot.complexData_Numero.Tag.ToString() : null;                
                lot.strSurface = commonLot.complexData_Surface.Tag != null ? commonLot.complexData_Surface.Tag.ToString() : null;
                lstLot.Add(lot);
            }
            return lstLot.ToArray();
        }

    }
}
