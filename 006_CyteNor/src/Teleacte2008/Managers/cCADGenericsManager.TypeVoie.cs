/*
 * Builds, once, a list of street-type combo items in a fixed display order, pairing each eTypeVoie
 * value with its label from cLibellesEnums.TypeVoie. The list is kept in the static _lstTypeVoie
 * field so later calls reuse it.
 */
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
			// Only a null field triggers construction; once filled, the same list instance is
			// returned, so changes a caller makes to it show up in later calls.
			if (_lstTypeVoie == null)
			{
				_lstTypeVoie = new List<CadComboItem>();
				// This array sets the order the items appear in, independent of the enum's
				// declared order; an enum value left out here gets no combo item.
				eTypeVoie[] ordreTypeVoie = new eTypeVoie[]
				{
					eTypeVoie.ALL, eTypeVoie.AV, eTypeVoie.BD, eTypeVoie.CAR, eTypeVoie.FG, eTypeVoie.FD,
					eTypeVoie.FON, eTypeVoie.GR, eTypeVoie.HAM, eTypeVoie.IMP, eTypeVoie.LOT, eTypeVoie.RD,
					eTypeVoie.RES, eTypeVoie.ROC, eTypeVoie.RTD, eTypeVoie.RPT, eTypeVoie.RTE, eTypeVoie.SQ,
					eTypeVoie.ARC, eTypeVoie.ART, eTypeVoie.AUT, eTypeVoie.BRE, eTypeVoie.BSN, eTypeVoie.CAMP,
					eTypeVoie.CPG, eTypeVoie.CHE, eTypeVoie.CHS, eTypeVoie.CHV, eTypeVoie.CLOS, eTypeVoie.CRS,
					eTypeVoie.COUR, eTypeVoie.CTRE, eTypeVoie.DIG, eTypeVoie.DOM, eTypeVoie.DRA, eTypeVoie.ECL,
					eTypeVoie.GAL, eTypeVoie.GARE, eTypeVoie.GD, eTypeVoie.GPE, eTypeVoie.HLE, eTypeVoie.HLM,
					eTypeVoie.IMM, eTypeVoie.JARD, eTypeVoie.LD, eTypeVoie.MARE, eTypeVoie.MAS, eTypeVoie.MTE,
					eTypeVoie.RN, eTypeVoie.PARC, eTypeVoie.PAS, eTypeVoie.PAV, eTypeVoie.PCH, eTypeVoie.PL,
					eTypeVoie.PTTE, eTypeVoie.PLAG, eTypeVoie.PLN, eTypeVoie.PLT, eTypeVoie.PONT, eTypeVoie.PORT,
					eTypeVoie.PRV, eTypeVoie.PTE, eTypeVoie.QUA, eTypeVoie.QUAI, eTypeVoie.RAC, eTypeVoie.REM,
					eTypeVoie.RLE, eTypeVoie.RULT, eTypeVoie.RPE, eTypeVoie.ROND, eTypeVoie.RUE, eTypeVoie.RVE,
					eTypeVoie.SEN, eTypeVoie.SENT, eTypeVoie.STA, eTypeVoie.STDE, eTypeVoie.TER, eTypeVoie.TOUR,
					eTypeVoie.TRA, eTypeVoie.TSSE, eTypeVoie.VCHE, eTypeVoie.VEN, eTypeVoie.VTE, eTypeVoie.CD,
					eTypeVoie.ESP, eTypeVoie.FRM, eTypeVoie.GBD, eTypeVoie.GPL, eTypeVoie.MAIL, eTypeVoie.PLE,
					eTypeVoie.PROM, eTypeVoie.TRT, eTypeVoie.VALL, eTypeVoie.VIA, eTypeVoie.VIAD, eTypeVoie.VLA,
					eTypeVoie.VGE, eTypeVoie.VOIE
				};
				foreach (eTypeVoie typeVoie in ordreTypeVoie)
				{
					// Each item keeps the enum value alongside its display label.
					_lstTypeVoie.Add(new CadComboItem(typeVoie, cLibellesEnums.TypeVoie.ToString(typeVoie)));
				}
			}
			return _lstTypeVoie;
		}
		#endregion

	}

}
