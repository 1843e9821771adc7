/*
 * Builds and caches lists of combo-box items, each pairing an enum value with a display label read
 * from the string arrays in cComposantsGeneriquesEnum. The label is found by using the enum's
 * integer value as an index into the matching array. Each Build method fills its static list on
 * the first call and returns that same list on every later call. The lists are therefore shared by
 * the whole process.
 */
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.Managers
{
    public partial class cCADGenericsManager
    {
        /// <summary>
        /// Cache for the matrimonial-regime list. It stays null until BuildListRegimeMatrimonial
        /// first runs, then holds the one instance that every caller receives.
        /// </summary>
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstRegimeMatrimonial;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstCivilite;
        /// <summary>
        /// These fields are static like the two above, so any list stored in them is shared across
        /// the process rather than held per instance.
        /// </summary>
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstTypeVoie;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstNatureImmeuble;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstModalitePaiement;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstBoolValues;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstDroit;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstCategorie;
        private static List<CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> _lstSituationRCS;

        /// <summary>
        /// Contruit une liste des régimes matrimoniaux
        /// </summary>
        /// <returns></returns>
        public static List<CadComboItem> BuildListRegimeMatrimonial()
        {
            // The null test makes the list get built only once. A caller that adds, removes or
            // reorders items therefore changes what every later caller sees.
            if (_lstRegimeMatrimonial == null)
            {
                _lstRegimeMatrimonial = new List<CadComboItem>();
                // The label is strTypeRegime[(int)value], so the array needs an entry at every
                // index used here. If Sans were 0, its label would be strTypeRegime[0]. An index
                // past the array's end would throw IndexOutOfRangeException.
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Sans, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Sans)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Autre, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Autre)]));
                // The order of these Add calls sets the order of the returned list: Sans, then
                // Autre, then the remaining regimes. The numeric values of the enum members play
                // no part in that order.
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Cteconventionnellemeublesetacquets, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Cteconventionnellemeublesetacquets)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Cteconventionnellereduiteauxacquets, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Cteconventionnellereduiteauxacquets)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Ctedemeublesetacquets, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Ctedemeublesetacquets)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Ctereduiteauxacquets, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Ctereduiteauxacquets)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Cteuniverselle, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Cteuniverselle)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Divorce, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Divorce)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Pactecivildesolidarite, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Pactecivildesolidarite)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Regdeparticipationauxacquets, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Regdeparticipationauxacquets)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Regdeseparationdebiens, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Regdeseparationdebiens)]));
                _lstRegimeMatrimonial.Add(new CadComboItem(Enum_Regime_Matrimonial.Sepdebiensavecsocieteauxacquets, cComposantsGeneriquesEnum.strTypeRegime[(int)(Enum_Regime_Matrimonial.Sepdebiensavecsocieteauxacquets)]));
            }
            // Returns the cached reference itself, not a copy.
            return _lstRegimeMatrimonial;
        }

        /// <summary>
        /// Contruit une liste des civilités
        /// </summary>
        /// <returns></returns>
        public static List<CadComboItem> BuildListCivilite()
        {
            // Uses the same build-once rule as the regime list, so only the first call allocates
            // and fills _lstCivilite.
            if (_lstCivilite == null)
            {
                _lstCivilite = new List<CadComboItem>();
                // Each label is looked up in strCivilite by the member's integer value. The list
                // order is madame, mademoiselle, monsieur, as added here.
                _lstCivilite.Add(new CadComboItem(Enum_Civilite.madame, cComposantsGeneriquesEnum.strCivilite[(int)(Enum_Civilite.madame)]));
                _lstCivilite.Add(new CadComboItem(Enum_Civilite.mademoiselle, cComposantsGeneriquesEnum.strCivilite[(int)(Enum_Civilite.mademoiselle)]));
                _lstCivilite.Add(new CadComboItem(Enum_Civilite.monsieur, cComposantsGeneriquesEnum.strCivilite[(int)(Enum_Civilite.monsieur)]));
            }
            // Every call after the first returns this same shared instance.
            return _lstCivilite;

        }      
    }
}
