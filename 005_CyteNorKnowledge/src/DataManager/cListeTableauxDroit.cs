using CyteNor.Common.Trace;
using CyteNor.Common.Xml;
using CyteNor.Knowledge;
using System.Xml.Serialization;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Class list tableau droit item
    /// </summary>
    public class cListeTableauxDroit
    {
        #region Variables' Definition
        /// <summary>
        /// Occurence is 0 and ID is null until set; no constructor or setter checks either value.
        /// </summary>
        private int _Occurence;
        private string _ID;
        #endregion
        #region Properties' Definition
        public int Occurence
        {
            get { return _Occurence; }
            set { _Occurence = value; }
        }
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public cListeTableauxDroit()
        {
        }
        /// <summary>
        /// just give the occurency in parameter
        /// </summary>
        /// <param name="Occurence"></param>
        public cListeTableauxDroit(int Occurence)
        {
            this.Occurence = Occurence;
        }
        /// <summary>
        /// give Occurece and ID as parameters
        /// </summary>
        /// <param name="Occurence"></param>
        /// <param name="ID"></param>
        public cListeTableauxDroit(int Occurence, string ID)
        {
            this.Occurence = Occurence;
            this.ID = ID;
        }
        #endregion
        #region My Functions
        /// <summary>
        /// Returns ID, which stays null for entries made with the parameterless or the
        /// occurrence-only constructor.
        /// </summary>
        public override string ToString()
        {
            return this.ID;
        }
        #endregion
    }
}
