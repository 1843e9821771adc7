using System;

namespace CyteNor.Knowledge.DataManager
{
    //Structure of Person quality
    public struct PersonQuality
    {
        private const int QUALITY_INT_MIN = 1;
        private const int QUALITY_INT_MAX = 20;
        /// <summary>
        /// Define person one quaity as Conjoint
        /// </summary>
        public const string CONJOINT = "CJ";
        /// <summary>
        /// Define person one quaity as Guarantor
        /// </summary>
        public const string INTERVENANT = "INTERVENANT";

        /// <summary>
        /// Check person one quality
        /// </summary>
        /// <param name="pStrQuality"></param>
        /// <returns>return true if valid else return false</returns>
        public bool bolIsCorrect(string pStrQuality)
        {
            int pI32Qty = -1;
            // Accepts "CJ" or a two-character number from 1 to 20: "07" and "20" pass, "7" and
            // "21" fail. INTERVENANT is longer than two characters, so it never passes.
            return !String.IsNullOrEmpty(pStrQuality) && pStrQuality.Length == 2 && (pStrQuality.Equals(CONJOINT) || ((int.TryParse(pStrQuality, out pI32Qty) && (pI32Qty >= QUALITY_INT_MIN && pI32Qty <= QUALITY_INT_MAX))));
        }
    }
}
