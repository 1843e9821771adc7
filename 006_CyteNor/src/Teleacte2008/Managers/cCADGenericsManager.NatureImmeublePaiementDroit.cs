/*
 * Builds, on first request, fixed lists of combo items that pair a value with a label for property
 * nature, payment method, yes/no and type of right, and keeps each list in a static field for
 * reuse. Each label is read by index from a string array in cComposantsGeneriquesEnum, so the
 * order of the Add calls sets the list order, not the order of the array.
 */
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;


namespace CyteNor.Teleacte2008.Managers
{
    public partial class cCADGenericsManager
    {
        #region PublicMethods
        public static List<CadComboItem> BuildListNatureImmeuble()
        {
            // The list is built only while the field is still null. After that, every call returns
            // the same instance, so an item a caller adds or removes shows up for all later
            // callers.
            if (_lstNatureImmeuble == null)
            {
                _lstNatureImmeuble = new List<CadComboItem>();
                // Labels are taken out of array order: bati uses index 0 and nonbati index 1, but
                // nonbati is added last, so the list shows indices 0, 2, 3, 1. Changing an index
                // here changes which label goes with which enum value.
                _lstNatureImmeuble.Add(new CadComboItem(NatureImmeubleTeleacteEnum.bati,cComposantsGeneriquesEnum.strNatureImmeuble[0]));
                _lstNatureImmeuble.Add(new CadComboItem(NatureImmeubleTeleacteEnum.copropriete, cComposantsGeneriquesEnum.strNatureImmeuble[2]));
                _lstNatureImmeuble.Add(new CadComboItem(NatureImmeubleTeleacteEnum.lotissement, cComposantsGeneriquesEnum.strNatureImmeuble[3]));
                _lstNatureImmeuble.Add(new CadComboItem(NatureImmeubleTeleacteEnum.nonbati, cComposantsGeneriquesEnum.strNatureImmeuble[1]));
            }
            return _lstNatureImmeuble;
        }

        public static List<CadComboItem> BuildListModalitePaiement()
        {
            if (_lstModalitePaiement == null)
            {
                _lstModalitePaiement = new List<CadComboItem>();
                // Inconnu comes first with the label at index 5, and the other items use indices
                // 3, 1, 4 and 2, so array index 0 is never used here.
                _lstModalitePaiement.Add(new CadComboItem(Enum_Modalites_Paiement.Inconnu, cComposantsGeneriquesEnum.strModalitePaiement[5]));
                _lstModalitePaiement.Add(new CadComboItem(Enum_Modalites_Paiement.Comptant, cComposantsGeneriquesEnum.strModalitePaiement[3]));
                _lstModalitePaiement.Add(new CadComboItem(Enum_Modalites_Paiement.HorsLaVueDuNotaire, cComposantsGeneriquesEnum.strModalitePaiement[1]));
                _lstModalitePaiement.Add(new CadComboItem(Enum_Modalites_Paiement.ParPret, cComposantsGeneriquesEnum.strModalitePaiement[4]));
                _lstModalitePaiement.Add(new CadComboItem(Enum_Modalites_Paiement.RenteViagere, cComposantsGeneriquesEnum.strModalitePaiement[2]));
            }
            return _lstModalitePaiement;
        }

        public static List<CadComboItem> BuildListBoolValues()
        {
            if (_lstBoolValues == null)
            {
                _lstBoolValues = new List<CadComboItem>();
                // true takes index 0 and false takes index 1 of sBoolValues.
                _lstBoolValues.Add(new CadComboItem(true, cComposantsGeneriquesEnum.sBoolValues[0]));
                _lstBoolValues.Add(new CadComboItem(false, cComposantsGeneriquesEnum.sBoolValues[1]));
            }
            return _lstBoolValues;
        }

        public static List<CadComboItem> BuildListDroit()
        {
            if (_lstDroit == null)
            {
                _lstDroit = new List<CadComboItem>();
                // Here the enum values follow the array in order, from NI at index 0 to US at
                // index 6, so strTypeDroit needs at least seven entries.
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.NI, cComposantsGeneriquesEnum.strTypeDroit[0]));
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.NP, cComposantsGeneriquesEnum.strTypeDroit[1]));
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.PI, cComposantsGeneriquesEnum.strTypeDroit[2]));
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.TP, cComposantsGeneriquesEnum.strTypeDroit[3]));
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.UH, cComposantsGeneriquesEnum.strTypeDroit[4]));
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.UI, cComposantsGeneriquesEnum.strTypeDroit[5]));
                _lstDroit.Add(new CadComboItem(Enum_Type_Droit.US, cComposantsGeneriquesEnum.strTypeDroit[6]));
            }
            return _lstDroit;
        }

        #endregion
    }
}
