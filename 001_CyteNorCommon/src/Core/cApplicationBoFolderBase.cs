namespace CyteNor.Common.Core
{
    using System;
    using CyteNor.Common.Data;
    using CyteNor.Common.Etude;
    using CyteNor.Common.Exceptions;
    using CyteNor.Common.Money;

    /// <summary>
    /// Classe contenant les paramètrages (dont des caractéristiques de Société)
    /// propres à une application BackOffice
    /// </summary>
    [Serializable]
    public abstract class cApplicationBoFolderBase : IApplicationBoFolderBase
    {
        /// <summary>
        /// Never read or assigned here; the instance is kept by cAppBoFolderFactoryBase.Current
        /// instead, so bolHasInstance is always false.
        /// </summary>
        private static IApplicationBoFolderBase _current = null;

        /// <summary>
        /// retourne le nom de la Société
        /// </summary>
        public abstract string strSocietyName { get; }

        /// <summary>
        /// retourne le nom de l'application
        /// </summary>
        public abstract string strApplicationName { get; }

        /// <summary>
        /// Helper indiquant la présence ou non d'une instance préalablement chargée
        /// </summary>
        private static bool bolHasInstance
        {
            get
            {
                return (cApplicationBoFolderBase._current != null);
            }
        }

        #region Virtual properties and methods to overload

        /// <summary>
        /// Retourne le nom de l'utilisateur de l'application (cf. this.lblUtilisateur.Text)
        /// sauf si types instancié non trouvé
        /// </summary>
        public abstract string strGetUserName();

        /// <summary>
        /// Renvoi la liste des types des monnaies
        /// </summary>
        public abstract cMoneyList GetMoneys();

        /// <summary>
        /// Renvoi le nom par défaut du pays de la résidence.
        /// </summary>
        public virtual CyteNor.Common.Countries.cPays DefaultCountry
        {
            // A new FRANCE object on every read; override to change the default country for an
            // application.
            get { return new CyteNor.Common.Countries.FRANCE(); }
        }

        /// <summary>
        /// Renvoi la racine du chemin vers la feuille de style xsl des questionnaires
        /// </summary>
        public abstract String strGetXslDirectoryFilePath();

        /// <summary>
        /// Renvoi la racine du chemin vers le répertoire d'aide des questionnaires
        /// </summary>
        public abstract String strGetXslHelpDirectory();

        /// <summary>
        /// Récupération du thème de traduction.
        /// </summary>
        /// <returns>cFileInfo du fichier de traduction demandé</returns>
        public abstract cFileInfo infGetTeleacteThemeTranslationFile();

        /// <summary>
        /// Permet de récuperer le datsourceprovider lié a l'applcication
        /// </summary>
        /// <returns></returns>
        public abstract IDataSourceProviderBase GetPersistenceBase();

        /// <summary>
        /// Permet de récuperer les parametres etude
        /// </summary>
        /// <returns>Le paramétrage étude</returns>
        public abstract cParametres GetParamsEtude();


        /// <summary>
        /// permet de savoir si les caractères spéciaux sont autorisés dans les données personnes renseignées par l'utilisateur
        /// </summary>
        /// <returns></returns>
        public abstract bool bolAllowSpecialCharactersIntoPersonsDataValues { get; }

        /// <summary>
        /// Méthode appelée lors d'une activation de l'application
        /// </summary>
        public virtual void ApplicationActivate()
        {

        }

        /// <summary>
        /// Retourne le manager des messages dont le composant ne peut a priori se passer
        /// </summary>
        public abstract IMessageManager MessageManager{ get; }
        #endregion

        /// <summary>
        /// Méthode permettant de s'assurer de l'unicité du paramétrage de l'application
        /// </summary>
        /// <param name="pApplication"></param>
        protected static void SetCurrent(cApplicationBoFolderBase pApplication)
        {
            if (pApplication == null)
            {
                // The message is passed as the paramName argument of ArgumentNullException, so it
                // shows up as the parameter name.
                throw new ArgumentNullException("Vous devez spécifier une application valide !");
            }

            // Registration is delegated to the factory; whatever uniqueness is kept depends on its
            // Add.
            cAppBoFolderFactoryBase.Current.Add(pApplication);
        }

        /// <summary>
        /// Returns a reference to the current instance
        /// </summary>
        public static IApplicationBoFolderBase Current
        {
            get
            {
                // Each read asks the factory, so derived classes must have called SetCurrent
                // before any access.
                return cAppBoFolderFactoryBase.Current.Get();
            }
        }
    }
}
