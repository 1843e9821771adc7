using System.Collections.Generic;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Class of personne debiter comparer
    /// </summary>
    public class IPersonDebiterComparer : IComparer<IPersonDebiter>
    {
        /// <summary>
        /// Compare two person datas to compare if they are the same
        /// </summary>
        /// <param name="pDebiter1"></param>
        /// <param name="pDebiter2"></param>
        /// <returns></returns>
        public int Compare(IPersonDebiter pDebiter1, IPersonDebiter pDebiter2)
        {
            // Only TypeDebiter is compared. Both arguments must be non-null, since TypeDebiter is
            // read from each.
            if (pDebiter1.TypeDebiter == pDebiter2.TypeDebiter)
            {
                return 0;
            }
            // Otherwise the debiter types are ordered as their enum values.
            return pDebiter1.TypeDebiter.CompareTo(pDebiter2.TypeDebiter);
        }
    }
}
