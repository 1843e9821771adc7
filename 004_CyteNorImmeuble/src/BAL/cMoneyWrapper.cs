using System.Collections.Generic;

namespace CyteNor.Immeuble.BAL
{
    /// <summary>
    /// Classe wrapper de l'utilisation des monnaies dans la couche business
    /// </summary>
    public static class cMoneyWrapper
    {
        #region Méthodes statiques

        /// <summary>
        /// Retourne la monnaie à partir d'un code de monnaie ISO 
        /// </summary>
        /// <param name="pStrMoneyCode">Code ISO de la monnaie</param>
        /// <returns></returns>
        public static CyteNor.Common.Money.cMoney GetMoney(string pStrMoneyCode)
        {
            // On recharge la liste des monnaies si la liste est indisponible
            //
            if(_moneyList == null)
            {
                // This assumes LoadMoneys leaves _moneyList set; its catch branch puts in an empty
                // list, so this lookup still runs after a load failure.
                LoadMoneys(false);
            }

            return _moneyList.GetMoney(pStrMoneyCode);
        }

        /// <summary>
        /// Charge la liste des monnaies de l'application
        /// </summary>
        /// <param name="pBolDisplayErrorMessage">Affichage des messages d'erreur</param>
        /// <returns>True si tout c'est bien passé, false autrement</returns>
        public static bool LoadMoneys(bool pBolDisplayErrorMessage)
        {
            try
            {
                // On recharge la stucture uniquement si la liste
                // est absente ou que le nombre de monnaie est égal à 0
                //
                if(_moneyList == null || _moneyList.LstMoney.Count == 0)
                {
                    _moneyList    = CyteNor.Common.Core.cApplicationBoFolderBase.Current.GetMoneys();
                    _defaultMoney = _moneyList.GetDefaultMoney();
                    _lstMoneys    = _moneyList.LstMoney;
                }
            }
            catch
            {
                // On any exception all three fields are reset to empty objects, so later getters
                // do not reload while these stay non-null.
                _defaultMoney = new CyteNor.Common.Money.cMoney();
                _lstMoneys    = new List<CyteNor.Common.Money.cMoney>();
                _moneyList    = new CyteNor.Common.Money.cMoneyList();
            }
            // On sépare les exceptions de toutes les autres
            // erreurs qui peuvent se produire

            if(_lstMoneys.Count > 0)
            {
                return true;
            }
            else
            {
                if(pBolDisplayErrorMessage)
                {
                    CyteNor.Common.cLogFile.Current.Trace("Impossible de lire le fichier des monnaies !");
                }

                return false;
            }
        }

        #endregion

        #region Variables

        private static CyteNor.Common.Money.cMoney             _defaultMoney = null;
        private static List<CyteNor.Common.Money.cMoney>       _lstMoneys    = null;
        private static CyteNor.Common.Money.cMoneyList         _moneyList    = null;
        #endregion

        #region Propriétés

        /// <summary>
        /// La monnaie par défaut du progiciel Immeuble
        /// </summary>
        public static CyteNor.Common.Money.cMoney DefaultMoney
        {
            // Si la liste des monnaies n'est pas disponible 
            //
            get
            {
                // The null check only triggers a load before the first call; after a failed load
                // this returns an empty cMoney.
                if(_defaultMoney == null)
                {
                    LoadMoneys(false);
                }
                return _defaultMoney;
            }
        }

        /// <summary>
        /// La liste des monnaies disponibles
        /// </summary>
        public static List<CyteNor.Common.Money.cMoney> lstMoneys
        {
            get
            {
                if(_lstMoneys == null)
                {
                    LoadMoneys(false);
                }
                return _lstMoneys;
            }
        }

        #endregion
    }
}
