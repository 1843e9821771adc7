namespace CyteNor.Common.Compare
{
    using System.Collections.Generic;

    /// <summary>
    /// Cette classe est le résultat de la comparaison d'objets, la valeur reçues ayant changé
    /// </summary>
    public abstract class cModifiedComparedValue : cComparedValue
    {
        #region Fields

        private List<cComparedValue> _lstModifiedSubValues;
        private object _newValue;
        private object _oldValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public cModifiedComparedValue(string pStrLabel, object pOldValue, object pNewValue)
            : base(pStrLabel)
        {
            _newValue = pNewValue;
            _oldValue = pOldValue;
            _lstModifiedSubValues = new List<cComparedValue>();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public cModifiedComparedValue(string pStrLabel, object pOldValue, object pNewValue, IEnumerable<cComparedValue> pSubModifiedValues)
            : base(pStrLabel)
        {
            _newValue = pNewValue;
            _oldValue = pOldValue;
            // The sequence is copied into a new list, so a null sequence throws
            // ArgumentNullException.
            _lstModifiedSubValues = new List<cComparedValue>(pSubModifiedValues);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Informations sur les valeurs modifiées
        /// </summary>
        public List<cComparedValue> lstModifiedSubValues
        {
            // This is the live list, not a copy. Callers can add sub-values to it.
            get { return _lstModifiedSubValues; }
        }

        /// <summary>
        /// Nouvelle valeur
        /// </summary>
        public object newValue
        {
            get { return _newValue; }
        }

        /// <summary>
        /// Ancienne valeur
        /// </summary>
        public object oldValue
        {
            get { return _oldValue; }
        }

        /// <summary>
        /// Etat de la valeur comparée
        /// </summary>
        public override eValueState state
        {
            get { return eValueState.Modified; }
        }

        #endregion
    }

    /// <summary>
    /// Cette classe est le résultat de la comparaison d'objets, la valeur reçues ayant changé
    /// </summary>
    public class cModifiedComparedValue<T> : cModifiedComparedValue
    {
        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public cModifiedComparedValue(string pStrLabel, T pOldValue, T pNewValue)
            : base(pStrLabel, pOldValue, pNewValue)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public cModifiedComparedValue(string pStrLabel, T pOldValue, T pNewValue, IEnumerable<cComparedValue> pSubModifiedValues)
            : base(pStrLabel, pOldValue, pNewValue, pSubModifiedValues)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Nouvelle valeur
        /// </summary>
        public new T newValue
        {
            // The cast always succeeds, because only a T reaches the base through these
            // constructors.
            get { return (T)base.newValue; }
        }

        /// <summary>
        /// Ancienne valeur
        /// </summary>
        public new T oldValue
        {
            get { return (T)base.oldValue; }
        }

        #endregion
    }
}
