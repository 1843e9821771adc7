/*
 * Tests the reserved condition codes evaluated on a party's variables, the builders of occurrence
 * keys, and the rules that decide whether changes to a party or a bien are critical.
 */
using System;
using CyteNor.Common.Xml;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Engine
{
    /// <summary>
    /// Reserved condition codes of a party, and the static rules of cDataManagerBase.
    /// </summary>
    public class cDeedRulesTests
    {
        /// <summary>
        /// Builds a party whose first variable is TYPE, followed by key/value pairs in which the
        /// key also serves as the name. Two values are read per pair, so the count must be even.
        /// </summary>
        private static cPerson _Partie(string pStrType, params string[] pStrClesValeurs)
        {
            cPerson partie = new cPerson();
            partie.AddCommonVar("TYPE", "TYPE", pStrType);
            for (int i = 0; i < pStrClesValeurs.Length; i += 2)
            {
                // The types "PP " and "STE" are three characters long, so "PP" carries a trailing
                // space.
                partie.AddCommonVar(pStrClesValeurs[i], pStrClesValeurs[i], pStrClesValeurs[i + 1]);
            }
            return partie;
        }

        [Theory]
        [InlineData("VRACMEG", "PP ", "CODETITRE", "M.   ", "O")]
        [InlineData("VRACFEG", "PP ", "CODETITRE", "M.   ", "N")]
        [InlineData("VRACFEG", "STE", "CODETITRE", "M.   ", "O")]
        [InlineData("VRCOUEG", "PP ", "INTCONJ", "N", "N")]
        [InlineData("VRCTEG", "STE", "FORME", "SCI", "O")]
        [InlineData("VRESEG", "PP ", "NATION", "Française", "N")]
        [InlineData("VRETDCT", "PP ", "ETAT", "D", "O")]
        [InlineData("VRETMEG", "PP ", "ETAT", "D", "N")]
        [InlineData("VRF03CT", "STE", "FORME", "SARL", "O")]
        [InlineData("VRF01EG", "STE", "FORME", "GIE", "N")]
        [InlineData("VRG07EG", "PP ", "REGIME", "7", "N")]
        [InlineData("VRPPCT", "STE", "FORME", "SCI", "N")]
        [InlineData("VRPRCCT", "PP ", "PRECONJ", "O", "O")]
        [InlineData("VRINCEG", "STE", "INCAPABLE", "O", "O")]
        public void bolGetReservedValue_AnswersOuiOrNonFromTheParty(string pStrCode, string pStrType, string pStrCle, string pStrValeur, string pStrReponse)
        {
            // The call returns true for a known code and replaces the code in place with "O" or
            // "N".
            Assert.True(cReservedValue.bolGetReservedValue(ref pStrCode, _Partie(pStrType, pStrCle, pStrValeur).Vars));
            Assert.Equal(pStrReponse, pStrCode);
        }

        [Fact]
        public void bolGetReservedValue_TellsAMinorAndLeavesUnknownCodes()
        {
            string strCode = "VRMINEG";
            // A birth date ten years back, written as yyyyMMdd, makes the party a minor.
            cReservedValue.bolGetReservedValue(ref strCode, _Partie("PP ", "DATNA", DateTime.Today.AddYears(-10).ToString("yyyyMMdd")).Vars);
            Assert.Equal("O", strCode);
            strCode = "VRMINEG";
            cReservedValue.bolGetReservedValue(ref strCode, _Partie("PP ", "DATNA", "19700101").Vars);
            Assert.Equal("N", strCode);

            strCode = "VRINCONNU";
            // An unknown code returns false, yet the ref value still comes back as "O".
            Assert.False(cReservedValue.bolGetReservedValue(ref strCode, _Partie("PP ").Vars));
            Assert.Equal("O", strCode);
        }

        [Fact]
        public void OccurrenceKeys_AreBuiltOnlyFromBothParts()
        {
            Assert.Equal("RO000VEND[2]", cDataManagerBase.strBuildOccurenceName("VEND", "2"));
            // A null occurrence gives an empty key rather than a partial one.
            Assert.Equal("", cDataManagerBase.strBuildOccurenceName("VEND", null));
            Assert.Equal("ROXIMME[3]", cDataManagerBase.strBuildImmeubleOccurenceName("3"));
            Assert.Equal("", cDataManagerBase.strBuildImmeubleOccurenceName(""));
        }

        [Fact]
        public void ChangesAreCritical_WhenAPartyComesOrGoesOrAKeyVarChanges()
        {
            cPerson partie = _Partie("PP ", "NOM", "MARTIN", "ETAT", "M");
            // Vars[0] is TYPE, so Vars[1] is NOM and Vars[2] is ETAT. An updated NOM alone is not
            // critical.
            partie.DataState = cDataState.Updated;
            ((ISerializeBase)partie.Vars[1]).DataState = cDataState.Updated;
            Assert.False(cDataManagerBase.bolPersonChangesAreCritical(partie));

            ((ISerializeBase)partie.Vars[2]).DataState = cDataState.Removed;
            // A removed ETAT variable makes the change critical.
            Assert.True(cDataManagerBase.bolPersonChangesAreCritical(partie));
            partie.DataState = cDataState.Undefine;
            // An Undefine party is not critical even with that removed variable. An Added party
            // always is.
            Assert.False(cDataManagerBase.bolPersonChangesAreCritical(partie));
            partie.DataState = cDataState.Added;
            Assert.True(cDataManagerBase.bolPersonChangesAreCritical(partie));

            cBien bien = new cBien();
            bien.AddCommonVar("CONTEXT", "CONTEXT", "01");
            bien.DataState = cDataState.Updated;
            // An Updated bien with unchanged variables is not critical. Adding a variable makes it
            // critical.
            Assert.False(cDataManagerBase.bolBuildingChangesAreCritical(bien));
            ((ISerializeBase)bien.Vars[0]).DataState = cDataState.Added;
            Assert.True(cDataManagerBase.bolBuildingChangesAreCritical(bien));
        }
    }
}
