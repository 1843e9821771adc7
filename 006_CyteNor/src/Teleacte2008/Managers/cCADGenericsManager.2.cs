#region Namespaces

using System.Collections.Generic;

using CyteNor.Immeuble.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;

#endregion

namespace CyteNor.Teleacte2008.Managers
{
	public partial class cCADGenericsManager
	{


		#region Combobox Vue Documentation - Type Voie

		public static List<CadComboItem> BuildListTypeVoie()
		{
			// The list is built only on the first call and the same instance is returned
			// afterwards, so a caller that adds or removes items changes the list every later
			// caller sees. Two threads arriving here together while it is null can each build a
			// list, and one can read it half filled.
			if (_lstTypeVoie == null)
			{
				// The field is assigned before it is filled, so if building the labels throws,
				// later calls get the partly filled list instead of retrying.
				_lstTypeVoie = new List<CadComboItem>();
				// This array alone sets both which values appear and the order shown in the
				// drop-down; a value left out of it is never offered, even if it exists in
				// eTypeVoie. A value listed twice would give two identical entries, since nothing
				// here removes duplicates.
				eTypeVoie[] ordreTypeVoie = new eTypeVoie[]
				{
					eTypeVoie.Allee, eTypeVoie.AllZotde, eTypeVoie.Alley, eTypeVoie.ANCRUE, eTypeVoie.AV, eTypeVoie.Av,
					eTypeVoie.Avenue, eTypeVoie.AVN, eTypeVoie.Bd, eTypeVoie.BVD, eTypeVoie.Carrefour, eTypeVoie.Cararefour,
					eTypeVoie.FG, eTypeVoie.FOND, eTypeVoie.FONT, eTypeVoie.GR, eTypeVoie.HAM, eTypeVoie.IMP,
					eTypeVoie.LE, eTypeVoie.LOT, eTypeVoie.LOTI, eTypeVoie.NC, eTypeVoie.Rd, eTypeVoie.RES,
					eTypeVoie.ROCADE, eTypeVoie.ROTO, eTypeVoie.RPT, eTypeVoie.RTE, eTypeVoie.SQUARE, eTypeVoie.ABD,
					eTypeVoie.ABL, eTypeVoie.AC, eTypeVoie.ACTE, eTypeVoie.A8BD, eTypeVoie.AB, eTypeVoie.ALL,
					eTypeVoie.ALLE, eTypeVoie.AM, eTypeVoie.AN, eTypeVoie.Ane, eTypeVoie.AQ, eTypeVoie.ARC,
					eTypeVoie.ART, eTypeVoie.AUT, eTypeVoie.AUTO, eTypeVoie.AV1, eTypeVoie.AVE, eTypeVoie.AVENUE,
					eTypeVoie.AVNU, eTypeVoie.AVU, eTypeVoie.BD, eTypeVoie.BOU, eTypeVoie.BRE, eTypeVoie.BSN,
					eTypeVoie.BVX, eTypeVoie.CAMP, eTypeVoie.CAMPING, eTypeVoie.CARA, eTypeVoie.CARAV, eTypeVoie.CARR,
					eTypeVoie.CAV, eTypeVoie.CCMT, eTypeVoie.CH, eTypeVoie.CHE, eTypeVoie.CHEMIN, eTypeVoie.CHI,
					eTypeVoie.CHM, eTypeVoie.CHPG, eTypeVoie.CHS, eTypeVoie.CHSS, eTypeVoie.CHV, eTypeVoie.CIMTIERE,
					eTypeVoie.CLOT, eTypeVoie.CLS, eTypeVoie.CORS, eTypeVoie.COUR, eTypeVoie.CRS, eTypeVoie.CTRE,
					eTypeVoie.CTRS, eTypeVoie.CUR, eTypeVoie.CVTE, eTypeVoie.DIG, eTypeVoie.DOM, eTypeVoie.DRA,
					eTypeVoie.ECL, eTypeVoie.FD, eTypeVoie.FG1, eTypeVoie.FON, eTypeVoie.FONTAINE, eTypeVoie.FRE,
					eTypeVoie.GAL, eTypeVoie.GARE, eTypeVoie.GPT, eTypeVoie.GR1, eTypeVoie.GRAND, eTypeVoie.GRI,
					eTypeVoie.GRP, eTypeVoie.HAL, eTypeVoie.HAM1, eTypeVoie.HLE, eTypeVoie.HLM, eTypeVoie.IMM,
					eTypeVoie.JARD, eTypeVoie.KIO, eTypeVoie.LD, eTypeVoie.LIEU, eTypeVoie.LTIS, eTypeVoie.LTSR,
					eTypeVoie.MARE, eTypeVoie.MAS, eTypeVoie.MTE, eTypeVoie.NAT, eTypeVoie.PA, eTypeVoie.PARC,
					eTypeVoie.PAS, eTypeVoie.PAV, eTypeVoie.PCH, eTypeVoie.Petite, eTypeVoie.PLACE, eTypeVoie.PLACETTE,
					eTypeVoie.PLAGE, eTypeVoie.PLN, eTypeVoie.PLT, eTypeVoie.PON, eTypeVoie.PONT, eTypeVoie.POR,
					eTypeVoie.PORT, eTypeVoie.POS, eTypeVoie.PRV, eTypeVoie.PSG, eTypeVoie.PSSG, eTypeVoie.PTE,
					eTypeVoie.QU, eTypeVoie.QUA, eTypeVoie.QUAI, eTypeVoie.QUART, eTypeVoie.RAC, eTypeVoie.RAN,
					eTypeVoie.RDPT, eTypeVoie.REG, eTypeVoie.REMP, eTypeVoie.RES1, eTypeVoie.RLE, eTypeVoie.RLT,
					eTypeVoie.RMP, eTypeVoie.Rond, eTypeVoie.RPE, eTypeVoie.RPS, eTypeVoie.RT, eTypeVoie.RUE,
					eTypeVoie.RUELL, eTypeVoie.RUELLE, eTypeVoie.RVE, eTypeVoie.SEN, eTypeVoie.SENT, eTypeVoie.SENTE,
					eTypeVoie.SENTE1, eTypeVoie.SENTEE, eTypeVoie.SEQ, eTypeVoie.SEQUE, eTypeVoie.SQ, eTypeVoie.SQR,
					eTypeVoie.SQU, eTypeVoie.STA, eTypeVoie.STADE, eTypeVoie.SUR, eTypeVoie.TEMPLE, eTypeVoie.TER,
					eTypeVoie.TOUR, eTypeVoie.TRA, eTypeVoie.TRI, eTypeVoie.TSSE, eTypeVoie.TSSEE, eTypeVoie.TSSES,
					eTypeVoie.VCH, eTypeVoie.VEN, eTypeVoie.VTE, eTypeVoie.Zon, eTypeVoie._3PE, eTypeVoie._4G,
					eTypeVoie._6BD, eTypeVoie._7BD, eTypeVoie.Square, eTypeVoie.BPA, eTypeVoie.CD, eTypeVoie.DE,
					eTypeVoie.DU, eTypeVoie.ESP, eTypeVoie.FBG, eTypeVoie.FRM, eTypeVoie.GBD, eTypeVoie.GPL,
					eTypeVoie.HAMEAU, eTypeVoie.IMPASSE, eTypeVoie.LIEUDIT, eTypeVoie.LOTISSEMENT, eTypeVoie.MAIL, eTypeVoie.MONTEE,
					eTypeVoie.PARVIS, eTypeVoie.PASSAGE, eTypeVoie.PASSERELLE, eTypeVoie.PLATEAU, eTypeVoie.PROMENADE, eTypeVoie.QUARTIER,
					eTypeVoie.RESIDENCE, eTypeVoie.ROUTE, eTypeVoie.SENTIER, eTypeVoie.TERRASSE, eTypeVoie.TERTRE, eTypeVoie.TRAVERSE,
					eTypeVoie.VALLEE, eTypeVoie.VIA, eTypeVoie.VIADUC, eTypeVoie.VILLA, eTypeVoie.VILLAGE, eTypeVoie.VOIE
				};
				foreach (eTypeVoie typeVoie in ordreTypeVoie)
				{
					// Each label comes from cLibellesEnums.TypeVoie when the list is first built,
					// so the labels stay as they were on that call for the life of the process.
					_lstTypeVoie.Add(new CadComboItem(typeVoie, cLibellesEnums.TypeVoie.ToString(typeVoie)));
				}
			}
			return _lstTypeVoie;
		}
		#endregion

	}

}
