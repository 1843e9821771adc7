/*
 * Debtor and guarantor roles, ending with _INDETERMINE.
 */
namespace CyteNor.Knowledge.DataManager
{
    public enum Type_Debiter
    {
        _DEBITEUR_SEUL = 0,
        _DEBITEUR_SOLIDAIRE = 1,
        /// <summary>
        /// Values from here are implicit, each one above the previous: _CAUTION_HYPO is 2 and
        /// _INDETERMINE is 11.
        /// </summary>
        _CAUTION_HYPO,
        _CAUTION_SOLIDAIRE,
        _CAUTION_HYPO_SOLIDAIRE,
        _DEB_SEUL_CAUTION_HYPO,
        _DEB_SEUL_CAUTION_SOLIDAIRE,
        _DEB_SEUL_CAUTION_HYPO_SOL,
        _DEB_SOLIDAIRE_CAUTION_HYPO,
        _DEB_SOLIDAIRE_CAUTION_SOL,
        _DEB_SOLIDAIRE_HYPO_SOL,
        _INDETERMINE
    }
}
