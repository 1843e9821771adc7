/*
 * Builds, once per process, the list of entries for the CategorieJuridique combo and hands the
 * same list back on every later call. Each selectable entry pairs an Enum_CadCombo value (an alias
 * for Enum_Categorie_Juridique) with the text at the same-order index of
 * cComposantsGeneriquesEnum.strCategorie_Juridique. Runs of entries are split by separator items
 * built from TypeGroupComboEnum.CATEGORY with the text "--------". The list is cached in the
 * static _lstCategorie field, so the first call pays the cost of all the Add calls and later calls
 * only test for null and return the cached reference.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using Enum_CadCombo = CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Categorie_Juridique;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.Managers
{
    public partial class cCADGenericsManager
    {
        /// <summary>
        /// Returns the cached list, filling it on the first call. The result has 288 items: 248
        /// selectable entries with text indices 0 to 247 in unbroken order, plus 40 separators
        /// between 41 groups. Every call returns the same List instance, so a caller that adds,
        /// removes or reorders items changes what every later caller and combo sees. Callers that
        /// need their own order or subset should copy the list before changing it.
        /// </summary>
        public static List<CadComboItem> BuildListCategorieJuridique()
        {
            // The list is built only while the field is still null. Once it has been assigned, the
            // whole block below is skipped and no text is read again from strCategorie_Juridique,
            // so changes to that source after the first call do not reach this list.
            if (_lstCategorie == null)
            {
                // The field gets the new empty list first and the Add calls below fill it in
                // place, so the reference returned at the end is the same object that was filled.
                _lstCategorie = new List<CadComboItem>();
                // The list opens with a selectable entry, not a separator. Its text comes from
                // index 0 and it sits at list position 0. strCategorie_Juridique needs at least
                // 248 entries because the last Add below reads index 247.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1100, cComposantsGeneriquesEnum.strCategorie_Juridique[0].value));
                // A separator uses the CadComboItem constructor that takes a TypeGroupComboEnum
                // instead of an Enum_CadCombo, so it carries no code of its own. Every separator
                // in this method uses the same CATEGORY value and the same "--------" text, and
                // any code that tells separators apart from entries can rely only on that type
                // value.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                // The text index and the list position drift apart once separators come in.
                // Item1200 takes text index 1 but sits at list position 2 because one separator
                // comes before it. In general, list position = text index + number of separators
                // above it.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1200, cComposantsGeneriquesEnum.strCategorie_Juridique[1].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                // Item1100 through Item1900 each form a group of one, so the first nine text
                // indices (0 to 8) alternate with separators. Item1300 here is text index 2 at
                // list position 4, after two separators.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1300, cComposantsGeneriquesEnum.strCategorie_Juridique[2].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1400, cComposantsGeneriquesEnum.strCategorie_Juridique[3].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1500, cComposantsGeneriquesEnum.strCategorie_Juridique[4].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1600, cComposantsGeneriquesEnum.strCategorie_Juridique[5].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1700, cComposantsGeneriquesEnum.strCategorie_Juridique[6].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1800, cComposantsGeneriquesEnum.strCategorie_Juridique[7].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                // Item1900 closes the run of single-entry groups. It is text index 8 and list
                // position 16, after eight separators.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item1900, cComposantsGeneriquesEnum.strCategorie_Juridique[8].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY, "--------"));
                // The first group with more than one entry: Item2110 and Item2120 take text
                // indices 9 and 10 with no separator between them. Nine separators come before
                // Item2110, so it lands at list position 9 + 9 = 18 and Item2120 at 19.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2110, cComposantsGeneriquesEnum.strCategorie_Juridique[9].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2120, cComposantsGeneriquesEnum.strCategorie_Juridique[10].value));
                // Spacing around the commas differs from line to line in this method, and it has
                // no effect on the items built.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
				// Item2210 and Item2220 form the next group with text indices 11 and 12. Ten
				// separators come before them, so they sit at list positions 21 and 22.
				_lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2210 ,cComposantsGeneriquesEnum.strCategorie_Juridique[11].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2220 ,cComposantsGeneriquesEnum.strCategorie_Juridique[12].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Three entries, Item2310, Item2320 and Item2385, share one group with text
                // indices 13, 14 and 15. Enum values inside a group need not be consecutive
                // numbers. Only the order of the Add calls sets their order in the combo.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2310 ,cComposantsGeneriquesEnum.strCategorie_Juridique[13].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2320 ,cComposantsGeneriquesEnum.strCategorie_Juridique[14].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2385 ,cComposantsGeneriquesEnum.strCategorie_Juridique[15].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Item2700 is a group of one with text index 16. The separator on each side keeps
                // it apart from the groups before and after.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2700, cComposantsGeneriquesEnum.strCategorie_Juridique[16].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Item2900 is another group of one, with text index 17.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item2900, cComposantsGeneriquesEnum.strCategorie_Juridique[17].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Item3110 and Item3120 form a two-entry group with text indices 18 and 19.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item3110, cComposantsGeneriquesEnum.strCategorie_Juridique[18].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item3120, cComposantsGeneriquesEnum.strCategorie_Juridique[19].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Item3205, Item3210, Item3220 and Item3290 form a four-entry group with text
                // indices 20 to 23. Sixteen separators come before Item3205, so it sits at list
                // position 36.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item3205, cComposantsGeneriquesEnum.strCategorie_Juridique[20].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item3210, cComposantsGeneriquesEnum.strCategorie_Juridique[21].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item3220, cComposantsGeneriquesEnum.strCategorie_Juridique[22].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item3290, cComposantsGeneriquesEnum.strCategorie_Juridique[23].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
				// Six entries, Item4110 through Item4160, form one group with text indices 24 to
				// 29.
				_lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item4110 ,cComposantsGeneriquesEnum.strCategorie_Juridique[24].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item4120 ,cComposantsGeneriquesEnum.strCategorie_Juridique[25].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item4130 ,cComposantsGeneriquesEnum.strCategorie_Juridique[26].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item4140, cComposantsGeneriquesEnum.strCategorie_Juridique[27].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item4150, cComposantsGeneriquesEnum.strCategorie_Juridique[28].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item4160, cComposantsGeneriquesEnum.strCategorie_Juridique[29].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Item5191 to Item5196 form a six-entry group with text indices 30 to 35. It is
                // the first of several groups whose enum names begin with 5, and each of those
                // groups is closed by its own separator.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5191, cComposantsGeneriquesEnum.strCategorie_Juridique[30].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5192, cComposantsGeneriquesEnum.strCategorie_Juridique[31].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5193, cComposantsGeneriquesEnum.strCategorie_Juridique[32].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5194, cComposantsGeneriquesEnum.strCategorie_Juridique[33].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5195, cComposantsGeneriquesEnum.strCategorie_Juridique[34].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5196, cComposantsGeneriquesEnum.strCategorie_Juridique[35].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));
                // Item5202 and Item5203 form a two-entry group with text indices 36 and 37.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5202, cComposantsGeneriquesEnum.strCategorie_Juridique[36].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5203 ,cComposantsGeneriquesEnum.strCategorie_Juridique[37].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item5306, Item5307, Item5308, Item5309 and Item5385 share a group with text
                // indices 38 to 42. The blank lines around this block are layout only. Only the
                // CATEGORY items add separators to the list.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5306 ,cComposantsGeneriquesEnum.strCategorie_Juridique[38].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5307 ,cComposantsGeneriquesEnum.strCategorie_Juridique[39].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5308 ,cComposantsGeneriquesEnum.strCategorie_Juridique[40].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5309 ,cComposantsGeneriquesEnum.strCategorie_Juridique[41].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5385 ,cComposantsGeneriquesEnum.strCategorie_Juridique[42].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item5410 through Item5499 form a 19-entry group with text indices 43 to 61.
                // Twenty separators come before Item5410, so it sits at list position 63, and
                // Item5499 ends the group at position 81.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5410 ,cComposantsGeneriquesEnum.strCategorie_Juridique[43].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5415 ,cComposantsGeneriquesEnum.strCategorie_Juridique[44].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5422 ,cComposantsGeneriquesEnum.strCategorie_Juridique[45].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5426 ,cComposantsGeneriquesEnum.strCategorie_Juridique[46].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5430 ,cComposantsGeneriquesEnum.strCategorie_Juridique[47].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5431 ,cComposantsGeneriquesEnum.strCategorie_Juridique[48].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5432 ,cComposantsGeneriquesEnum.strCategorie_Juridique[49].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5442 ,cComposantsGeneriquesEnum.strCategorie_Juridique[50].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5443 ,cComposantsGeneriquesEnum.strCategorie_Juridique[51].value));
                // The middle of this group keeps the same pattern: Item5451 takes text index 52
                // and the Add order matches the order of the text array one for one. An entry
                // added here without a matching text at the same index would shift the pairing of
                // every entry below.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5451 ,cComposantsGeneriquesEnum.strCategorie_Juridique[52].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5453 ,cComposantsGeneriquesEnum.strCategorie_Juridique[53].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5454, cComposantsGeneriquesEnum.strCategorie_Juridique[54].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5455 ,cComposantsGeneriquesEnum.strCategorie_Juridique[55].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5458 ,cComposantsGeneriquesEnum.strCategorie_Juridique[56].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5459 ,cComposantsGeneriquesEnum.strCategorie_Juridique[57].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5460 ,cComposantsGeneriquesEnum.strCategorie_Juridique[58].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5485 ,cComposantsGeneriquesEnum.strCategorie_Juridique[59].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5498 ,cComposantsGeneriquesEnum.strCategorie_Juridique[60].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5499 ,cComposantsGeneriquesEnum.strCategorie_Juridique[61].value));
                // This separator ends the 5410 group. The next Add starts a new group at text
                // index 62.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item5505 through Item5599 form a 24-entry group with text indices 62 to 85. Its
                // enum name endings (05, 10, 15, 20, 22 and so on) follow the same sequence as the
                // 5605 group below, but each entry still reads its own text index.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5505 ,cComposantsGeneriquesEnum.strCategorie_Juridique[62].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5510 ,cComposantsGeneriquesEnum.strCategorie_Juridique[63].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5515 ,cComposantsGeneriquesEnum.strCategorie_Juridique[64].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5520 ,cComposantsGeneriquesEnum.strCategorie_Juridique[65].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5522 ,cComposantsGeneriquesEnum.strCategorie_Juridique[66].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5525 ,cComposantsGeneriquesEnum.strCategorie_Juridique[67].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5530 ,cComposantsGeneriquesEnum.strCategorie_Juridique[68].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5531 ,cComposantsGeneriquesEnum.strCategorie_Juridique[69].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5532 ,cComposantsGeneriquesEnum.strCategorie_Juridique[70].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5542 ,cComposantsGeneriquesEnum.strCategorie_Juridique[71].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5543 ,cComposantsGeneriquesEnum.strCategorie_Juridique[72].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5546 ,cComposantsGeneriquesEnum.strCategorie_Juridique[73].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5547 ,cComposantsGeneriquesEnum.strCategorie_Juridique[74].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5548 ,cComposantsGeneriquesEnum.strCategorie_Juridique[75].value));
                // Item5551 here reads text index 76. Each entry's index is one more than the one
                // above it, so the enum value and the text are paired only by their place in this
                // sequence, and nothing here checks that they belong together.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5551 ,cComposantsGeneriquesEnum.strCategorie_Juridique[76].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5552, cComposantsGeneriquesEnum.strCategorie_Juridique[77].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5553 ,cComposantsGeneriquesEnum.strCategorie_Juridique[78].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5554 ,cComposantsGeneriquesEnum.strCategorie_Juridique[79].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5555 ,cComposantsGeneriquesEnum.strCategorie_Juridique[80].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5558 ,cComposantsGeneriquesEnum.strCategorie_Juridique[81].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5559 ,cComposantsGeneriquesEnum.strCategorie_Juridique[82].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5560 ,cComposantsGeneriquesEnum.strCategorie_Juridique[83].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5585 ,cComposantsGeneriquesEnum.strCategorie_Juridique[84].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5599 ,cComposantsGeneriquesEnum.strCategorie_Juridique[85].value));
                // This separator closes the 5505 group. It is the 22nd separator in the list,
                // counting from the top.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item5605 through Item5699 form a second 24-entry group with text indices 86 to
                // 109, matching the suffix sequence of the 5505 group above.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5605 ,cComposantsGeneriquesEnum.strCategorie_Juridique[86].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5610 ,cComposantsGeneriquesEnum.strCategorie_Juridique[87].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5615 ,cComposantsGeneriquesEnum.strCategorie_Juridique[88].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5620 ,cComposantsGeneriquesEnum.strCategorie_Juridique[89].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5622 ,cComposantsGeneriquesEnum.strCategorie_Juridique[90].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5625 ,cComposantsGeneriquesEnum.strCategorie_Juridique[91].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5630 ,cComposantsGeneriquesEnum.strCategorie_Juridique[92].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5631 ,cComposantsGeneriquesEnum.strCategorie_Juridique[93].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5632 ,cComposantsGeneriquesEnum.strCategorie_Juridique[94].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5642 ,cComposantsGeneriquesEnum.strCategorie_Juridique[95].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5643, cComposantsGeneriquesEnum.strCategorie_Juridique[96].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5646 ,cComposantsGeneriquesEnum.strCategorie_Juridique[97].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5647 ,cComposantsGeneriquesEnum.strCategorie_Juridique[98].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5648 ,cComposantsGeneriquesEnum.strCategorie_Juridique[99].value));
                // Item5651 reads text index 100. Counting the 22 separators above, it sits at list
                // position 122.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5651 ,cComposantsGeneriquesEnum.strCategorie_Juridique[100].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5652 ,cComposantsGeneriquesEnum.strCategorie_Juridique[101].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5653, cComposantsGeneriquesEnum.strCategorie_Juridique[102].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5654, cComposantsGeneriquesEnum.strCategorie_Juridique[103].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5655 ,cComposantsGeneriquesEnum.strCategorie_Juridique[104].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5658 ,cComposantsGeneriquesEnum.strCategorie_Juridique[105].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5659, cComposantsGeneriquesEnum.strCategorie_Juridique[106].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5660 ,cComposantsGeneriquesEnum.strCategorie_Juridique[107].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5685 ,cComposantsGeneriquesEnum.strCategorie_Juridique[108].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5699 ,cComposantsGeneriquesEnum.strCategorie_Juridique[109].value));
                // This separator ends the 5605 group.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item5710 and Item5720 form a two-entry group with text indices 110 and 111.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5710, cComposantsGeneriquesEnum.strCategorie_Juridique[110].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item5720, cComposantsGeneriquesEnum.strCategorie_Juridique[111].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item6100 is a group of one with text index 112, placed between two separators.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6100 ,cComposantsGeneriquesEnum.strCategorie_Juridique[112].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item6210 and Item6220 form a two-entry group with text indices 113 and 114.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6210, cComposantsGeneriquesEnum.strCategorie_Juridique[113].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6220, cComposantsGeneriquesEnum.strCategorie_Juridique[114].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item6316, Item6317 and Item6318 form a three-entry group with text indices 115
                // to 117.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6316 ,cComposantsGeneriquesEnum.strCategorie_Juridique[115].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6317 ,cComposantsGeneriquesEnum.strCategorie_Juridique[116].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6318 ,cComposantsGeneriquesEnum.strCategorie_Juridique[117].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item6411 is a group of one with text index 118.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6411 ,cComposantsGeneriquesEnum.strCategorie_Juridique[118].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item6521 through Item6901 form the largest group here that has no separator
                // inside it: 42 entries with text indices 119 to 160. Twenty-eight separators come
                // before Item6521, so it sits at list position 147, and Item6901 ends the group at
                // position 188.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6521 ,cComposantsGeneriquesEnum.strCategorie_Juridique[119].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6532 ,cComposantsGeneriquesEnum.strCategorie_Juridique[120].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6533 ,cComposantsGeneriquesEnum.strCategorie_Juridique[121].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6534 ,cComposantsGeneriquesEnum.strCategorie_Juridique[122].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6535 ,cComposantsGeneriquesEnum.strCategorie_Juridique[123].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6536 ,cComposantsGeneriquesEnum.strCategorie_Juridique[124].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6537 ,cComposantsGeneriquesEnum.strCategorie_Juridique[125].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6538 ,cComposantsGeneriquesEnum.strCategorie_Juridique[126].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6539 ,cComposantsGeneriquesEnum.strCategorie_Juridique[127].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6540, cComposantsGeneriquesEnum.strCategorie_Juridique[128].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6541 ,cComposantsGeneriquesEnum.strCategorie_Juridique[129].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6542, cComposantsGeneriquesEnum.strCategorie_Juridique[130].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6543, cComposantsGeneriquesEnum.strCategorie_Juridique[131].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6551 ,cComposantsGeneriquesEnum.strCategorie_Juridique[132].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6554 ,cComposantsGeneriquesEnum.strCategorie_Juridique[133].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6558 ,cComposantsGeneriquesEnum.strCategorie_Juridique[134].value));
                // Item6560 reads text index 135. The run of enum values from here to Item6578
                // rises by one per line, while the text index also rises by one per line, so any
                // entry dropped here would misalign every text below it.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6560 ,cComposantsGeneriquesEnum.strCategorie_Juridique[135].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6561 ,cComposantsGeneriquesEnum.strCategorie_Juridique[136].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6562 ,cComposantsGeneriquesEnum.strCategorie_Juridique[137].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6563 ,cComposantsGeneriquesEnum.strCategorie_Juridique[138].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6564 ,cComposantsGeneriquesEnum.strCategorie_Juridique[139].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6565 ,cComposantsGeneriquesEnum.strCategorie_Juridique[140].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6566 ,cComposantsGeneriquesEnum.strCategorie_Juridique[141].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6567 ,cComposantsGeneriquesEnum.strCategorie_Juridique[142].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6568 ,cComposantsGeneriquesEnum.strCategorie_Juridique[143].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6569 ,cComposantsGeneriquesEnum.strCategorie_Juridique[144].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6571 ,cComposantsGeneriquesEnum.strCategorie_Juridique[145].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6572 ,cComposantsGeneriquesEnum.strCategorie_Juridique[146].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6573 ,cComposantsGeneriquesEnum.strCategorie_Juridique[147].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6574 ,cComposantsGeneriquesEnum.strCategorie_Juridique[148].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6575 ,cComposantsGeneriquesEnum.strCategorie_Juridique[149].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6576 ,cComposantsGeneriquesEnum.strCategorie_Juridique[150].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6577 ,cComposantsGeneriquesEnum.strCategorie_Juridique[151].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6578, cComposantsGeneriquesEnum.strCategorie_Juridique[152].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6585 ,cComposantsGeneriquesEnum.strCategorie_Juridique[153].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6589, cComposantsGeneriquesEnum.strCategorie_Juridique[154].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6595, cComposantsGeneriquesEnum.strCategorie_Juridique[155].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6596, cComposantsGeneriquesEnum.strCategorie_Juridique[156].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6597, cComposantsGeneriquesEnum.strCategorie_Juridique[157].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6598, cComposantsGeneriquesEnum.strCategorie_Juridique[158].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6599 ,cComposantsGeneriquesEnum.strCategorie_Juridique[159].value));
                // Item6901 is the last entry of this group even though its enum name starts with
                // 69. Its place comes from where this Add sits in the sequence, not from its
                // value.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item6901, cComposantsGeneriquesEnum.strCategorie_Juridique[160].value));
                // This separator closes the 42-entry group and is the 29th separator in the list.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item7111 through Item7150 take text indices 161 to 165. No separator follows
                // Item7150, so these five entries and the five below form one group of ten.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7111 ,cComposantsGeneriquesEnum.strCategorie_Juridique[161].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7112 ,cComposantsGeneriquesEnum.strCategorie_Juridique[162].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7113 ,cComposantsGeneriquesEnum.strCategorie_Juridique[163].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7120, cComposantsGeneriquesEnum.strCategorie_Juridique[164].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7150, cComposantsGeneriquesEnum.strCategorie_Juridique[165].value));

                // The blank line above inserts nothing. Item7160, Item7171, Item7172, Item7179 and
                // Item7190 take text indices 166 to 170 and continue the same group that started
                // at Item7111.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7160 ,cComposantsGeneriquesEnum.strCategorie_Juridique[166].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7171 ,cComposantsGeneriquesEnum.strCategorie_Juridique[167].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7172 ,cComposantsGeneriquesEnum.strCategorie_Juridique[168].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7179 ,cComposantsGeneriquesEnum.strCategorie_Juridique[169].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7190 ,cComposantsGeneriquesEnum.strCategorie_Juridique[170].value));
                // This separator ends the ten-entry 7111 to 7190 group.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item7210, Item7220, Item7225, Item7229 and Item7230 form a five-entry group with
                // text indices 171 to 175.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7210 ,cComposantsGeneriquesEnum.strCategorie_Juridique[171].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7220 ,cComposantsGeneriquesEnum.strCategorie_Juridique[172].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7225 ,cComposantsGeneriquesEnum.strCategorie_Juridique[173].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7229 ,cComposantsGeneriquesEnum.strCategorie_Juridique[174].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7230 ,cComposantsGeneriquesEnum.strCategorie_Juridique[175].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item7312 through Item7389 form a 38-entry group with text indices 176 to 213.
                // Thirty-one separators come before Item7312, so it sits at list position 207, and
                // Item7389 ends the group at position 244.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7312 ,cComposantsGeneriquesEnum.strCategorie_Juridique[176].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7313 ,cComposantsGeneriquesEnum.strCategorie_Juridique[177].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7314 ,cComposantsGeneriquesEnum.strCategorie_Juridique[178].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7321 ,cComposantsGeneriquesEnum.strCategorie_Juridique[179].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7322 ,cComposantsGeneriquesEnum.strCategorie_Juridique[180].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7323 ,cComposantsGeneriquesEnum.strCategorie_Juridique[181].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7331 ,cComposantsGeneriquesEnum.strCategorie_Juridique[182].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7341 ,cComposantsGeneriquesEnum.strCategorie_Juridique[183].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7342 ,cComposantsGeneriquesEnum.strCategorie_Juridique[184].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7343 ,cComposantsGeneriquesEnum.strCategorie_Juridique[185].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7345 ,cComposantsGeneriquesEnum.strCategorie_Juridique[186].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7346 ,cComposantsGeneriquesEnum.strCategorie_Juridique[187].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7347 ,cComposantsGeneriquesEnum.strCategorie_Juridique[188].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7348, cComposantsGeneriquesEnum.strCategorie_Juridique[189].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7349, cComposantsGeneriquesEnum.strCategorie_Juridique[190].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7351 ,cComposantsGeneriquesEnum.strCategorie_Juridique[191].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7352 ,cComposantsGeneriquesEnum.strCategorie_Juridique[192].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7353 ,cComposantsGeneriquesEnum.strCategorie_Juridique[193].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7354 ,cComposantsGeneriquesEnum.strCategorie_Juridique[194].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7355 ,cComposantsGeneriquesEnum.strCategorie_Juridique[195].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7356, cComposantsGeneriquesEnum.strCategorie_Juridique[196].value));
                // Item7361 reads text index 197, and the next entries keep the one-per-line step
                // through Item7389 at index 213.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7361 ,cComposantsGeneriquesEnum.strCategorie_Juridique[197].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7362 ,cComposantsGeneriquesEnum.strCategorie_Juridique[198].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7363 ,cComposantsGeneriquesEnum.strCategorie_Juridique[199].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7364 ,cComposantsGeneriquesEnum.strCategorie_Juridique[200].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7365, cComposantsGeneriquesEnum.strCategorie_Juridique[201].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7366 ,cComposantsGeneriquesEnum.strCategorie_Juridique[202].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7371 ,cComposantsGeneriquesEnum.strCategorie_Juridique[203].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7372 ,cComposantsGeneriquesEnum.strCategorie_Juridique[204].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7373 ,cComposantsGeneriquesEnum.strCategorie_Juridique[205].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7378, cComposantsGeneriquesEnum.strCategorie_Juridique[206].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7379 ,cComposantsGeneriquesEnum.strCategorie_Juridique[207].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7381 ,cComposantsGeneriquesEnum.strCategorie_Juridique[208].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7382 ,cComposantsGeneriquesEnum.strCategorie_Juridique[209].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7383 ,cComposantsGeneriquesEnum.strCategorie_Juridique[210].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7384 ,cComposantsGeneriquesEnum.strCategorie_Juridique[211].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7385, cComposantsGeneriquesEnum.strCategorie_Juridique[212].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7389, cComposantsGeneriquesEnum.strCategorie_Juridique[213].value));
                // This separator ends the 7312 group and is the 32nd separator in the list.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item7410, Item7430, Item7450 and Item7490 form a four-entry group with text
                // indices 214 to 217.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7410, cComposantsGeneriquesEnum.strCategorie_Juridique[214].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7430, cComposantsGeneriquesEnum.strCategorie_Juridique[215].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7450, cComposantsGeneriquesEnum.strCategorie_Juridique[216].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item7490, cComposantsGeneriquesEnum.strCategorie_Juridique[217].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item8110 through Item8190 form an eight-entry group with text indices 218 to
                // 225. Thirty-three separators come before Item8110, so it sits at list position
                // 251.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8110 ,cComposantsGeneriquesEnum.strCategorie_Juridique[218].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8120 ,cComposantsGeneriquesEnum.strCategorie_Juridique[219].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8130 ,cComposantsGeneriquesEnum.strCategorie_Juridique[220].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8140, cComposantsGeneriquesEnum.strCategorie_Juridique[221].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8150 ,cComposantsGeneriquesEnum.strCategorie_Juridique[222].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8160 ,cComposantsGeneriquesEnum.strCategorie_Juridique[223].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8170, cComposantsGeneriquesEnum.strCategorie_Juridique[224].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8190, cComposantsGeneriquesEnum.strCategorie_Juridique[225].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item8210, Item8250 and Item8290 form a three-entry group with text indices 226
                // to 228.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8210, cComposantsGeneriquesEnum.strCategorie_Juridique[226].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8250, cComposantsGeneriquesEnum.strCategorie_Juridique[227].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8290, cComposantsGeneriquesEnum.strCategorie_Juridique[228].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item8310 and Item8311 form a two-entry group with text indices 229 and 230.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8310 ,cComposantsGeneriquesEnum.strCategorie_Juridique[229].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8311, cComposantsGeneriquesEnum.strCategorie_Juridique[230].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item8410, Item8420, Item8450, Item8470 and Item8490 form a five-entry group with
                // text indices 231 to 235.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8410 ,cComposantsGeneriquesEnum.strCategorie_Juridique[231].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8420 ,cComposantsGeneriquesEnum.strCategorie_Juridique[232].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8450 ,cComposantsGeneriquesEnum.strCategorie_Juridique[233].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8470 ,cComposantsGeneriquesEnum.strCategorie_Juridique[234].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item8490 ,cComposantsGeneriquesEnum.strCategorie_Juridique[235].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item9110 and Item9150 form a two-entry group with text indices 236 and 237.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9110 ,cComposantsGeneriquesEnum.strCategorie_Juridique[236].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9150 ,cComposantsGeneriquesEnum.strCategorie_Juridique[237].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item9210 through Item9260 form an eight-entry group with text indices 238 to
                // 245. Thirty-eight separators come before Item9210, so it sits at list position
                // 276.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9210, cComposantsGeneriquesEnum.strCategorie_Juridique[238].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9220 ,cComposantsGeneriquesEnum.strCategorie_Juridique[239].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9221 ,cComposantsGeneriquesEnum.strCategorie_Juridique[240].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9222 ,cComposantsGeneriquesEnum.strCategorie_Juridique[241].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9223 ,cComposantsGeneriquesEnum.strCategorie_Juridique[242].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9230, cComposantsGeneriquesEnum.strCategorie_Juridique[243].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9240, cComposantsGeneriquesEnum.strCategorie_Juridique[244].value));
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9260 ,cComposantsGeneriquesEnum.strCategorie_Juridique[245].value));
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // Item9300 is a group of one with text index 246. Thirty-nine separators come
                // before it, so it sits at list position 285.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9300, cComposantsGeneriquesEnum.strCategorie_Juridique[246].value));
                // This is the 40th and last separator, at list position 286.
                _lstCategorie.Add(new CadComboItem(TypeGroupComboEnum.CATEGORY ,"--------"));

                // The final entry reads text index 247, the highest index this method touches.
                // With 40 separators above it, Item9900 sits at list position 287, so the list
                // holds 288 items. No separator follows it, so the list ends on a selectable
                // entry, as it began.
                _lstCategorie.Add(new CadComboItem(Enum_CadCombo.Item9900, cComposantsGeneriquesEnum.strCategorie_Juridique[247].value));
            }
            // On the first call this returns the list just filled. On every later call it returns
            // the same cached reference without rebuilding, so two calls always yield the
            // identical object.
            return _lstCategorie;
        }
	}
}
