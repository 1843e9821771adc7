namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// 	Classe contenant les types de valeurs (valeurs réservées,...)
    /// </summary>
    public struct VALUE_NATURE
    {
        /// <summary>
        /// 	Identifie une occurence en général
        /// </summary>
        public const string OCCURENCE = "RO";
        /// <summary>
        /// 	Identifie une occurence fonctionnelle dans le champ immeuble
        /// * ie @NBIM
        /// </summary>
        public const string OCCURENCE_IMMEUBLE = "RO@";
        /// <summary>
        /// 	Identifie une valeur réservée
        /// * ie typem=vr
        /// * AbsolufichePR="CA|15011|RECHERCHE_CONTREPARTIE|1|0" 
        ///   onglet "parcelles"
        /// </summary>
        public const string RESERVED = "VR";
    }
}
