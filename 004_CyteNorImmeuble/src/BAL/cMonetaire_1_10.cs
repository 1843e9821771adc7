/*
 * Holds a monetary amount as a decimal kept between 0 and 9999999999.99, with out-of-range values
 * clamped rather than rejected. Implicit conversions let it be used as a plain decimal in both
 * directions, and ToString shows it with two decimals.
 */
namespace CyteNor.Immeuble.BAL
{
    public class cMonetaire_1_10
    {
        #region Constructeurs
        public cMonetaire_1_10(decimal pDecValue)
        {
            // Goes through the clamping setter: -5 becomes 0 and 12345678901 becomes
            // 9999999999.99.
            decValue = pDecValue;
        }

        public cMonetaire_1_10(cMonetaire_1_10 pValue)
        {
            // Copies the field directly, skipping the clamp, because the source value was already
            // clamped when it was set.
            _decValue = pValue._decValue;
        }
        #endregion

        #region Fonctions publiques

        public static implicit operator decimal(cMonetaire_1_10 pValue)
        {
            // A null instance converts to 0, so an absent amount reads as zero in decimal
            // arithmetic.
            if (pValue == null)
            {
                return 0;
            }
            else
            {
                return pValue.decValue;
            }
        }

        public static implicit operator cMonetaire_1_10(decimal pDecValue)
        {
            return new cMonetaire_1_10(pDecValue);
        }
        #endregion

        #region Propriétés

        public decimal decValue
        {
            get
            {
                return _decValue;
            }
            set
            {
                if (value < 0)
                {
                    _decValue = 0;
                }
                else
                    if (value > _decMAX_VALUE)
                    {
                        _decValue = _decMAX_VALUE;
                    }
                    else
                    {
                        _decValue = value;
                    }

            }
        }
        #endregion

        #region Propriétés privées

        private decimal _decValue;
        private static readonly decimal _decMAX_VALUE = 9999999999.99m;
        #endregion

        #region Fonctions publiques

        public override string ToString()
        {
            // "N2" uses the current culture's grouping and decimal separators.
            return _decValue.ToString("N2");
        }
        #endregion
    }
}
