namespace CyteNor.Common.Money
{
    /// <summary>
    /// Classe qui associe un monétaire à un montant
    /// </summary>
    public class cMoneyAmount
    {
        cMoney _Money;
        /// <summary>
        /// The Money of monetaryAmount class
        /// </summary>
        public cMoney Money
        {
            get { return _Money; }
            set { _Money = value; }
        }

        decimal _decAmount;
        /// <summary>
        /// The Amount of monetaryAmount class
        /// </summary>
        public decimal DecAmount
        {
            get { return _decAmount; }
            set { _decAmount = value; }
        }

        /// <summary>
        /// Constructeur avc param
        /// </summary>
        /// <param name="pMoney"></param>
        /// <param name="pDecAmount"></param>
        public cMoneyAmount(cMoney pMoney, decimal pDecAmount)
        {
            _Money = pMoney;
            _decAmount = pDecAmount;
        }

        /// <summary>
        /// retourne le montant converti en fonction du taux de conversion 
        /// applicable au monétaire associé
        /// </summary>
        /// <returns></returns>
        public decimal GetConvertedAmount()
        {
            // There is no rounding. A rate of 6.55957 applied to 100 gives 655.957. A null Money
            // throws.
            return this._Money.DecConversion * this._decAmount;
        }
    }
}
