/*
 * Builds the RCS situation combo items on first use and caches them in the shared static field
 * _lstSituationRCS. Later calls return that same list instance, so a caller that changes it
 * changes it for every other caller.
 */
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.Managers
{
    public partial class cCADGenericsManager
    {
        public static List<CadComboItem> BuildListSituationRCS() {
            if (_lstSituationRCS == null) {
                _lstSituationRCS = new List<CadComboItem>();

                // The list order is C, I, N, while the labels are read from strSituationRCS at
                // indexes 2, 0 and 1.
                _lstSituationRCS.Add(new CadComboItem(Enum_Situation_RCS.C, cComposantsGeneriquesEnum.strSituationRCS[2]));
                _lstSituationRCS.Add(new CadComboItem(Enum_Situation_RCS.I, cComposantsGeneriquesEnum.strSituationRCS[0]));
                _lstSituationRCS.Add(new CadComboItem(Enum_Situation_RCS.N, cComposantsGeneriquesEnum.strSituationRCS[1]));
            }

            return _lstSituationRCS;
        }
    }
}
