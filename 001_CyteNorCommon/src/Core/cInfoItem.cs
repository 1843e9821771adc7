/*
 * Label and value pair implementing IInfoItem; both strings are settable and virtual, so a
 * subclass can compute either one instead of returning the stored field.
 */
using CyteNor.Common.Core;

namespace CyteNor.Common.Core
{
    /// <summary>
    /// Libelle d'information a afficher sous forme libelle/valeur
    /// </summary>
    public class cInfoItem : IInfoItem
    {
        #region member fields
        private string _strLabel = string.Empty;
        private string _strValue = string.Empty;
        #endregion Private fields

        #region Constructor
        /// <summary>
        /// The arguments replace the empty-string defaults as given, so a null argument is kept as
        /// null.
        /// </summary>
        public cInfoItem(string pStrLabel, string pStrValue)
        {
            _strLabel = pStrLabel;
            _strValue = pStrValue;
        }
        #endregion constructor

        #region IInfoItem Members
        public virtual string Value
        {
            get
            {
                return _strValue;
            }
            set
            {
                _strValue = value;
            }
        }

        public virtual string Label
        {
            get
            {
                return _strLabel;
            }
            set
            {
                _strLabel = value;
            }
        }
        #endregion IInfoItem members
    }
}
