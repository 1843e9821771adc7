namespace CyteNor.Common.Data
{
    using System;
    using System.Text;

    /// <summary>
    /// Classe permettant de simplifier la trace SQL 
    /// (compatible Oracle)
    /// </summary>
    public class cQueryStringBuilder
    {
        #region Variables globales
        private StringBuilder _strbld;
        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public cQueryStringBuilder()
        {
            this._strbld = new StringBuilder();
        }
        #endregion
        #region Méthodes publiques
        /// <summary>
        /// Ajoute une chaîne de caractères à la requête.
        /// Les apostrophes présentes dans la chaîne de caractères originale
        /// sont doublées de façon à être compatible avec la requete oracle.
        /// </summary>
        /// <param name="pStr"></param>
        public void Append(string pStr)
        {
            this._strbld.Append("'");
            // Doubling quotes makes "l'acte" become 'l''acte', as Oracle reads it. A null pStr
            // throws here.
            this._strbld.Append(pStr.Replace("'", "''"));
            // Every Append leaves a trailing comma, which ToString drops.
            this._strbld.Append("',");
        }

        /// <summary>
        /// Ajoute un booléen à la requête.
        /// </summary>
        /// <param name="pBool"></param>
        public void Append(bool pBool)
        {
            string strVal = String.Empty;
            if (pBool)
            {
                strVal = "O";
            }
            else
            {
                strVal = "N";
            }

            this._strbld.Append("'");
            this._strbld.Append(strVal);
            this._strbld.Append("',");
        }

        /// <summary>
        /// Ajoute un entier à la requête.
        /// </summary>
        /// <param name="pInt"></param>
        public void Append(int pInt)
        {
            // A whole number has no decimal separator, so the current culture is safe here.
            this._strbld.Append(pInt.ToString() + ",");
        }

        /// <summary>
        /// Ajoute un décimal à la requête.
        /// </summary>
        /// <param name="pDec"></param>
        public void Append(decimal pDec)
        {
            // Under fr-FR the current culture would print 1.5m as "1,5", a spurious list comma.
            this._strbld.Append(pDec.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",");
        }

        /// <summary>
        /// Ajoute une date à la requête.
        /// </summary>
        /// <param name="pDt"></param>
        public void Append(DateTime pDt)
        {
            this._strbld.Append("'");
            // Written with the current culture's default date format, not an Oracle date literal.
            this._strbld.Append(pDt);
            this._strbld.Append("',");
        }

        /// <summary>
        /// Converti la valeur de l'instance vers une chaîne de caractères
        /// pour permettre son utilisation dans une requête.
        /// La dernière virgule est supprimée.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With nothing appended the buffer is empty and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            return this._strbld.ToString().Substring(
                0, this._strbld.ToString().Length - 1);
        }
        #endregion

    }
}
