using System;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    /// <summary>
    /// A key and display text pair for combo lists; the key may be any object.
    /// </summary>
    public class CadComboItem
    {
        #region Variables
        /// <summary>
        /// Key value of the element
        /// </summary>
        private object _key = null;
        /// <summary>
        /// String value of the element
        /// </summary>
        private string _value = null;
        #endregion
        /// <summary>
        /// CadComboItem contructor
        /// </summary>
        /// <param name="pKey">The key value</param>
        /// <param name="pValue">The string value</param>
        public CadComboItem(object pKey, string pValue)
        {
            _key = pKey;
            _value = pValue;
        }

        /// <summary>
        /// Get / Set the Key value of the element
        /// </summary>
        public object Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// Get / Set the string value of the element
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}
