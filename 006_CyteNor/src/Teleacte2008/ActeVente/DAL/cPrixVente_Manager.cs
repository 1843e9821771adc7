using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Knowledge.DataManager;
using CyteNor.Teleacte.Base.BAL.ActeLibre; using CyteNor.Knowledge;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.ActeVente.DAL {
	public class cPrixVente_Manager {

		/// <summary>
		/// Cette méthode permet de construire la liste des modalités de paiement présentes dans le dossier.
		/// </summary>
		/// <param name="pBoFolder"></param>
		/// <returns></returns>
		public static List<Enum_Modalites_Paiement> BuildModalitePaiement(IBoFolderInova pBoFolder) {
			List<Enum_Modalites_Paiement> lLstModalities = new List<Enum_Modalites_Paiement>();
			// Get value from common value
            foreach (string lStrValue in pBoFolder.iNot.Customer.Folder.getCommonValues("VRMOPM")) {
                if (lStrValue != "-1") {
                    Enum_Modalites_Paiement lEnModalite = Enum_Modalites_Paiement.Inconnu;
                    // Each character is handled on its own, so "13" yields codes 1 and 3, never
                    // 13; non-digit characters are ignored.
                    foreach (char lStr in lStrValue) {
						int lIntValue;
						if (int.TryParse(lStr.ToString(), out lIntValue)) {							
							try {
								// Only digits that match a defined member of the enum are kept,
								// and a code already in the list is not added again, so the result
								// keeps first-seen order without duplicates.
								if (!string.IsNullOrEmpty(Enum.GetName(typeof(Enum_Modalites_Paiement), lIntValue))) {
									lEnModalite = (Enum_Modalites_Paiement)lIntValue;
									if (!lLstModalities.Contains(lEnModalite))
										lLstModalities.Add(lEnModalite);
								}
								
							}
							catch {
								// The placeholder is never filled in, so the logged text does not
								// contain the failing value.
								cLogFile.Current.Trace("BuildModalitePaiement : erreur lors de la récupération de la modalité de paiement, value {0}");
							}
						}
					}// END: foreach
				}// END: if (lStrValue != "-1")
			}
			return lLstModalities;
		}

		/// <summary>
		/// Cette méthode permet de construire la liste des modalitésde paiements depuis une liste de cCommonModalitePaiement.
		/// </summary>
		/// <param name="pLstModalites"></param>
		/// <returns></returns>
		public static List<Enum_Modalites_Paiement> BuildModalitePaiementFromGeneric(List<cCommonModalitePaiement> pLstModalites) {
            List<Enum_Modalites_Paiement> lLstModalities = new List<Enum_Modalites_Paiement>();
			foreach (cCommonModalitePaiement lComModalite in pLstModalites) {
				if (lComModalite.complexData_ModalitePaiement.Tag != null)
					lLstModalities.Add((Enum_Modalites_Paiement)lComModalite.complexData_ModalitePaiement.Tag);
			}
			return lLstModalities;
		}
	}
}
