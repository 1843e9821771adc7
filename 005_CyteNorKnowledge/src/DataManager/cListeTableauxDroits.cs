/*
 * Keeps cListeTableauxDroit items in a CollectionBase list with a typed add, remove by position
 * and indexed read.
 */
using System.Collections;
using CyteNor.Common.Trace;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Classe des Tableaux des droits
    /// </summary>
    public class cListeTableauxDroits : CollectionBase
    {
        #region My Functions
        public void Add(cListeTableauxDroit empObject)
        {
            this.InnerList.Add(empObject);
        }
        public void Remove(int index)
        {
            // Removes by list position, not by occurrence; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            this.InnerList.RemoveAt(index);
        }
        public cListeTableauxDroit Item(int index)
        {
            return ((cListeTableauxDroit)(this.InnerList[index]));
        }
        #endregion
    }
    }
