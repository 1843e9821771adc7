using System;

namespace CyteNor.Common.Core
{
    /// <summary>
    /// Classe de résultat de la boite de dialogue message
    /// </summary>
    public sealed class MessageResult
    {
        /// <summary>
        /// énumeration interne des choix de résultat
        /// </summary>
        private enum result
        {
            /// <summary>
            /// The numbers match the Windows Forms DialogResult numbering, from None = 0 to No = 7,
            /// so a cast between the two keeps the same choice.
            /// </summary>
            None = 0,
            OK = 1,
            Cancel = 2,
            Abort = 3,
            Retry = 4,
            Ignore = 5,
            Yes = 6,
            No = 7,
            /// <summary>
            /// min_value and max_value reuse the numbers of None and No. TryConvert treats them as
            /// inclusive bounds, so a member added after No must also move max_value.
            /// </summary>
            min_value = 0, // IMPORTANT: CES BORNES DOIVENT ÊTRE LES
            max_value = 7, // MÊMES QUE CELLE DE L'ÉNUMÉRATION QUI PRÉCÈDE
        }

        /// <summary>
        /// This is the only state. Equality, ToString and parsing all depend on this value alone.
        /// </summary>
        private result _result;

        /// <summary>
        /// constructeur de la classe
        /// </summary>
        /// <param name="pResult">valeur de l'énumération result</param>
        private MessageResult(result pResult)
        {
            _result = pResult;
        }

        #region définition des différentes valeurs de la classe


        /// <summary>
        /// valeur : Ok
        /// </summary>
        public static MessageResult Ok
        {
            // Every getter builds a new instance. Compare results with == or Equals, never with
            // ReferenceEquals.
            get { return new MessageResult(result.OK); }
        }

        /// <summary>
        /// valeur : Cancel
        /// </summary>
        public static MessageResult Cancel
        {
            get { return new MessageResult(result.Cancel); }
        }

        /// <summary>
        /// valeur : Yes
        /// </summary>
        public static MessageResult Yes
        {
            get { return new MessageResult(result.Yes); }
        }

        /// <summary>
        /// valeur : No
        /// </summary>
        public static MessageResult No
        {
            get { return new MessageResult(result.No); }
        }

        /// <summary>
        /// valeur : Ignore
        /// </summary>
        public static MessageResult Ignore
        {
            get { return new MessageResult(result.Ignore); }
        }

        /// <summary>
        /// valeur : Abort
        /// </summary>
        public static MessageResult Abort
        {
            get { return new MessageResult(result.Abort); }
        }

        /// <summary>
        /// valeur : Retry
        /// </summary>
        public static MessageResult Retry
        {
            get { return new MessageResult(result.Retry); }
        }

        #endregion

        #region parse des valeurs

        /// <summary>
        /// méthode statique de parsing du résultat à partir d'une valeur
        /// </summary>
        /// <param name="pStrValue">valeur de la chaine</param>
        /// <param name="pResult">contient le résultat associé</param>
        /// <returns>true si le parsing est valide et que le resultat associé est valide</returns>
        public static bool TryParse(string pStrValue, out MessageResult pResult)
        {
            bool bOk = false;
            // On failure the out value is Cancel. A caller that ignores the return value therefore
            // handles bad input as a cancellation.
            pResult = Cancel;

            try
            {
                // The match ignores case, so the text from ToString, such as "Yes", parses back to
                // the same value.
                pResult = new MessageResult((result)Enum.Parse(typeof(result), pStrValue, true));
                bOk = true;
            }
            catch { }

            return bOk;
        }

        /// <summary>
        /// méthode statique de conversion du résultat à partir d'une valeur
        /// </summary>
        /// <param name="pI32Value">valeur de la chaine</param>
        /// <param name="pResult">contient le résultat associé</param>
        /// <returns>true si le parsing est valide et que le resultat associé est valide</returns>
        public static bool TryConvert(int pI32Value, out MessageResult pResult)
        {
            bool bOk = false;
            pResult = Cancel;

            try
            {
                // The range 0..7 is inclusive. A value of 0 gives None, which no public property
                // exposes, so only conversion or parsing can produce it.
                if (pI32Value >= (int)result.min_value && pI32Value <= (int)result.max_value )
                {
                    pResult = new MessageResult((result)pI32Value);
                    bOk = true;
                }
            }
            catch { }

            return bOk;
        }
        #endregion

        //overload des opérateurs
        /// <summary>
        /// égalité de 2 instances de classe
        /// </summary>
        /// <param name="a">instance de classe</param>
        /// <param name="b">instance de classe</param>
        /// <returns>true si les 2 instances ont la même valeur interne (_result)</returns>
        public static bool operator ==(MessageResult a, MessageResult b)
        {
            // The casts to object stop this operator from calling itself. Two nulls are equal, and
            // a null against an instance is never equal.
            return (((object)a == null) && ((object)b == null) || ((object)a != null) && a.Equals(b));
        }

        /// <summary>
        /// différence de 2 instances de classe
        /// </summary>
        /// <param name="a">instance de classe</param>
        /// <param name="b">instance de classe</param>
        /// <returns>true si les 2 instances ont des valeurs internes différentes (_result)</returns>
        public static bool operator !=(MessageResult a, MessageResult b)
        {
            return !(a == b);
        }

        /// <summary>
        /// teste si l'instance de résultat est égale à l'objet en paramètre
        /// </summary>
        /// <param name="obj">objet de type MessageResult</param>
        /// <returns>true si l'objet pointé a la même valeur interne</returns>
        public override bool Equals(Object obj)
        {
            bool bOk = false;
            if (null != obj)
            {
                try
                {
                    // A null or an object of another type gives false, since the failed cast is
                    // caught. Only the internal value is compared.
                    bOk = ((MessageResult)obj)._result == _result;
                }
                catch { /* l'objet passé n'a pas le bon type */ }
            }
           
            return bOk;
        }

        /// <summary>
        /// Méthode de sérialisation texte d'instance de classe
        /// </summary>
        /// <returns>une valeur du flag</returns>
        public override string ToString()
        {
            return _result.ToString();
        }
       
        /// <summary>
        /// Méthode utilisée pour la gestion des objets basés sur un hashtable
        /// La méthode doit être implémentée lorsque l'on overload Equals et les opérateurs
        /// </summary>
        /// <returns>le hash de la valeur interne (_result)</returns>
        public override int GetHashCode()
        {
            return _result.GetHashCode();
        }
    }
}
