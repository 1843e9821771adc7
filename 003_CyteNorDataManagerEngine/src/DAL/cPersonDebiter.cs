/*
 * Pairs a person with a debtor type and gives a readable label for the pair.
 */
using System;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// Represent a debtor, a person link with 
    /// </summary>
    public class cPersonDebiter : IPersonDebiter
    {
        #region Fields

        private Type_Debiter _TypeDebiter;
        private IPerson _person;
        #endregion

        public IPerson Person { get { return _person; } set { _person = value; } }
        public Type_Debiter TypeDebiter { get { return _TypeDebiter; } set { _TypeDebiter = value; } }

        public override string ToString()
        {
            string strReturn;
            try
            {
                // The label is the first name, then the last name, taken from the PRENOMU and NOMU
                // vars. If any step throws, for instance because no person is set, the fixed
                // moral-person label is returned instead.
                strReturn = String.Format("{0} {1}", _person.Vars.GetVarByKey("PRENOMU").strValue, _person.Vars.GetVarByKey("NOMU").strValue);
            }
            catch
            {
                strReturn = "undefined (moral person)";
            }
            return strReturn;
        }

        public cPersonDebiter()
        {
            // Every new debtor starts as _INDETERMINE, and the person constructor chains here so
            // it does too.
            _TypeDebiter = Type_Debiter._INDETERMINE;
        }

        public cPersonDebiter(IPerson pPerson)
            : this()
        {
            _person = pPerson;
        }

    }
}
