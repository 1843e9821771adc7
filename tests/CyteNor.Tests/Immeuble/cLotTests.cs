/*
 * Checks the lot collection of a complex building. The helper creates a building numbered "12" and
 * adds one lot per given number, building each lot with the collection it will join. The tests
 * then find lots by number, sort them, record which lots each deed selects and validate lot
 * numbers. Each test builds its own collection, so no state carries over between tests.
 */
using System;
using System.Linq;
using CyteNor.Immeuble.DAL;
using Xunit;

namespace CyteNor.Tests.Immeuble
{
    public class cLotTests
    {
        private static cLotCollection _Lots(params string[] pArrNumLots)
        {
            cImmeubleComplexe copro = new cImmeubleComplexe("12");
            foreach (string strNumLot in pArrNumLots)
            {
                // The lot is given its owning collection before its number is set, so the number
                // is checked against the lots already added.
                cLot lot = new cLot(copro.Lots);
                lot.strNumLot = strNumLot;
                copro.Lots.Add(lot);
            }
            return copro.Lots;
        }

        [Fact]
        public void Lots_AreNumberedFoundAndSortedNumbersFirst()
        {
            cLotCollection lots = _Lots("B", "10", "9");

            // The fiche number joins the building number and the lot number: "12" and "10" give
            // "12.10". A number that no lot has gives -1.
            Assert.Equal("12.10", lots[lots.FindIndexLot("10")].strNumFiche);
            Assert.Equal(-1, lots.FindIndexLot("11"));
            lots.Sort();
            // Numeric lot numbers sort by value, so 9 comes before 10 (a text sort would put "10"
            // first), and lettered ones come after them.
            Assert.Equal(new[] { "9", "10", "B" }, lots.Select(l => l.strNumLot));
        }

        [Fact]
        public void LotsSelectionnesParActe_KeepsTheChoiceOfEachDeed()
        {
            cLotCollection lots = _Lots("1", "2", "3");

            // The index is one-based and must be within the lots (4 of 3 gives -1). The result is
            // the lot's position in that deed's own selection: 3 then 1 give 1 and 2, and choosing
            // 3 again returns its existing position 1 without adding it twice. Deed "2009" starts
            // its own list.
            Assert.Equal(1, lots.SelectLotByIndex("2008", 3));
            Assert.Equal(2, lots.SelectLotByIndex("2008", 1));
            Assert.Equal(1, lots.SelectLotByIndex("2008", 3));
            Assert.Equal(-1, lots.SelectLotByIndex("2008", 4));
            Assert.Equal(1, lots.SelectLotByIndex("2009", 2));
            Assert.Equal("Acte n°     2008 : {3, 1}" + Environment.NewLine + "Acte n°     2009 : {2}", lots.LotsSelectionnesParActe.ToString());

            // Removing lot "2" takes it out of every deed's selection: deed "2009", which held
            // only that lot, then reads as empty, the count falls to one, and an empty deed key
            // throws.
            lots.Remove(lots[1]);
            Assert.Empty(lots.LotsSelectionnesParActe["2009"]);
            Assert.Equal(1, lots.LotsSelectionnesParActe.Count);
            Assert.Throws<ArgumentNullException>(() => lots.LotsSelectionnesParActe[""]);
        }

        [Theory]
        [InlineData("3/4")]
        [InlineData("...")]
        [InlineData("2")]
        public void strNumLot_RejectsAnInvalidNumberAndKeepsTheOldOne(string pStrNumLot)
        {
            cLotCollection lots = _Lots("1", "2");
            cLot lot = lots[0];

            // A rejected value throws and leaves the previous number in place; the third case
            // reuses the other lot's number. An accepted value is trimmed.
            Assert.Throws<Exception>(() => lot.strNumLot = pStrNumLot);
            Assert.Equal("1", lot.strNumLot);
            lot.strNumLot = "  1 bis ";
            Assert.Equal("1 bis", lot.strNumLot);
        }
    }
}
