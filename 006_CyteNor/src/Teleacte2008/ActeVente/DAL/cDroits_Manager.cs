/*
 * Converts generic rights entries into cDroits_Type items, one per entry and in input order, and
 * returns them as an array.
 */
using System;
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;

namespace CyteNor.Teleacte2008.ActeVente.DAL {
	public class cDroits_Manager {
		#region Méthodes statiques
		/// <summary>
		/// Cette méthode permet de transformer les données de type cCommonDroits en cDroits_Type.
		/// </summary>
		/// <param name="pLstDroits"></param>
		/// <returns></returns>
		public static cDroits_Type[] BuildDroitFromGeneric(List<cCommonDroits> pLstDroits) {
			List<cDroits_Type> lLstDroits = new List<cDroits_Type>();
            cDroits_Type lDroitGeneric;
            
            // A null list throws, and an empty list yields an empty array. Each entry's four
            // complexData properties must be non-null, because their Tag is read directly.
            foreach (cCommonDroits lCommonDroit in pLstDroits)
            {
                lDroitGeneric = new cDroits_Type();
                // When set, the Tag must be a cArticle_CGI_Type, otherwise the cast throws
                // InvalidCastException. A null Tag leaves Articlecgi null.
                lDroitGeneric.Articlecgi = (lCommonDroit.complexData_Numero.Tag != null) ? (cArticle_CGI_Type)lCommonDroit.complexData_Numero.Tag : null;
                // strBaseTaxable is assigned only when a Tag exists and otherwise keeps the
                // default of cDroits_Type, whereas the two codes are set to null explicitly.
                if (lCommonDroit.complexData_BaseTaxable.Tag != null) {
                    lDroitGeneric.strBaseTaxable = Convert.ToString(lCommonDroit.complexData_BaseTaxable.Tag);
                }
                lDroitGeneric.strCodecommune = (lCommonDroit.complexData_CodeCommune.Tag != null) ? Convert.ToString(lCommonDroit.complexData_CodeCommune.Tag) : null;
                lDroitGeneric.strCodedepartement = (lCommonDroit.complexData_CodeDepartement.Tag != null) ? Convert.ToString(lCommonDroit.complexData_CodeDepartement.Tag) : null;
                lLstDroits.Add(lDroitGeneric);
            }
            return lLstDroits.ToArray();
		}
		#endregion
	}//END: class declaration
}//END: namespace declaration
