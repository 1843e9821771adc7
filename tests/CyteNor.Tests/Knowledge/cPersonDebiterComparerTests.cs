/*
 * Checks that IPersonDebiterComparer orders debiters by Type_Debiter alone. List.Sort then puts
 * _DEBITEUR_SEUL ahead of the _CAUTION_HYPO entries.
 */
using System.Collections.Generic;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Knowledge
{
    public class cPersonDebiterComparerTests
    {
        [Fact]
        public void Debiters_AreSortedByTheirType()
        {
            IPersonDebiterComparer comparer = new IPersonDebiterComparer();
            cPersonDebiter caution = new cPersonDebiter { TypeDebiter = Type_Debiter._CAUTION_HYPO };
            cPersonDebiter seul = new cPersonDebiter { TypeDebiter = Type_Debiter._DEBITEUR_SEUL };
            List<IPersonDebiter> lst = new List<IPersonDebiter> { caution, seul, new cPersonDebiter { TypeDebiter = Type_Debiter._CAUTION_HYPO } };

            // Two distinct debiters with the same type compare as 0.
            Assert.Equal(0, comparer.Compare(caution, lst[2]));
            lst.Sort(comparer);
            Assert.Same(seul, lst[0]);
            Assert.Equal(Type_Debiter._CAUTION_HYPO, lst[2].TypeDebiter);
        }
    }
}
