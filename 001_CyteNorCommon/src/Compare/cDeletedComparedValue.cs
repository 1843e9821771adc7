namespace CyteNor.Common.Compare
{
    /// <summary>
    /// Cette classe est le résultat de la comparaison d'objets, la valeur reçues ayant été supprimée
    /// </summary>
    public abstract class cDeletedComparedValue : cComparedValue
    {
        #region Fields

        private object _oldValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public cDeletedComparedValue(string pStrLabel, object pOldValue)
            : base(pStrLabel)
        {
            _oldValue = pOldValue;
        }

        #endregion

        #region Properties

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
            get { return eValueState.Deleted; }
        }

        #endregion
    }

    /// <summary>
    /// Cette classe est le résultat de la comparaison d'objets, la valeur reçues ayant été supprimée
    /// </summary>
    public class cDeletedComparedValue<T> : cDeletedComparedValue
    {
        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public cDeletedComparedValue(string pStrLabel, T pOldValue)
            : base(pStrLabel, pOldValue)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Ancienne valeur
        /// </summary>
        public new T oldValue
        {
            // Casts the stored object back to T.
            get { return (T)base.oldValue; }
        }

        #endregion
    }
}
