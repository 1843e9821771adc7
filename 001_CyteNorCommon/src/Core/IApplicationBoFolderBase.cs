using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteNor.Common.Countries;

namespace CyteNor.Common.Core
{
    /// <summary>
    /// Interface pour les applications CyteNor
    /// Les fonctions prototypées sont  obligatoires (sauf indication contraire)
    /// </summary>
    public interface IApplicationBoFolderBase
    {
        /// <summary>
        /// Variable contenant le code de la société/DST
        /// </summary>
        string strSocietyName{get;}
        /// <summary>
        /// Variable contenant le nom de l'application CyteNor
        /// </summary>
        string strApplicationName { get; }
        /// <summary>
        /// Singleton renvoyant la persistence qui n'est pas une abstraction
        /// </summary>
        /// <returns>pass</returns>
        CyteNor.Common.Data.IDataSourceProviderBase GetPersistenceBase();
        /// <summary>
        /// Activation de l'application
        /// </summary>
        void ApplicationActivate();
        /// <summary>
        /// Renvoie le nom de l'utilisateur courant
        /// </summary>
        /// <returns>Utilisateur en cours.</returns>
        string strGetUserName();
        /// <summary>
        /// Renvoie la liste des monétaires
        /// </summary>
        /// <returns>Liste des monétaires</returns>
        CyteNor.Common.Money.cMoneyList GetMoneys();

        /// <summary>
        /// Renvoie la liste des paramètres étude
        /// </summary>
        /// <returns>ÉTude en cours</returns>
        CyteNor.Common.Etude.cParametres GetParamsEtude();
        /// <summary>
        /// Renvoi le chemin du dossier de transformation (xsl)
        /// </summary>
        /// <returns>Dossier XSL</returns>
        string strGetXslDirectoryFilePath();
        /// <summary>
        /// Aide de l'application renvoie le nom du fichier xsl à appeller
        /// </summary>
        /// <returns>Nom du fichier d'aide</returns>
        string strGetXslHelpDirectory();
        /// <summary>
        /// Autorise-t’on les caractères spéciaux pour les noms et prénoms des personnes
        /// </summary>
        bool bolAllowSpecialCharactersIntoPersonsDataValues { get; }
        /// <summary>
        /// Pays par défaut de l'application
        /// </summary>
        cPays DefaultCountry { get; }
        /// <summary>
        /// Interface gérant l'affichage des messages à l’attention des utilisateurs
        /// </summary>
        IMessageManager MessageManager { get; }
        /// <summary>
        /// Retourne le fichier d’aide de l’application en cours si exite sinon retourne null
        /// </summary>
        /// <returns></returns>
        cFileInfo infGetTeleacteThemeTranslationFile();
    }

    /// <summary>
    /// Délégué permettant de mettre à jour un champ de type label
    /// spécifique à l'appli courante. Ddéfinit les commandes communes à toutes les pièces RT
    /// définit par le générateur par exemple -->
    /// Valider (dans les propriétés), Créer Indication Complèmentaire.
    /// Quelques variables membres communes à toutes les pièces RT et accessibles dans l'éditeur :
    ///  _Document; (RTDocument)
    ///  _strPieceReference; 
    ///  _strRTPieceType ; (exemple : "RT.602") 
    /// </summary>
    public interface IApplicationPiece
    {
        /// <summary>
        /// Implémenter le getter setter en "get { return _strPieceReference ; } set{ _strPieceReference = value; }"
        /// </summary>
        string strPieceReference { get; set; }
        
    }
    /// <summary>
    /// Interface pour les applications CyteNor
    /// Les fonctions prototypées sont  obligatoires (sauf indication contraire)
    /// </summary>
    public interface IApplicationVersion
    {
        /// <summary>
        /// Nom de l'entité qui publie l'application
        /// </summary>
        string Company { get; }

        /// <summary>
        /// la version de l'application courante c'est à dire  le bt ou le bo
        /// </summary>
        string ApplicationName { get;}

        /// <summary>
        /// La 1ère parties du numéro de version de l'application
        /// </summary>
        string ApplicationVersion { get;}

        /// <summary>
        /// La 2ème parties du numéro de version de l'application
        /// </summary>
        string ApplicationSubVersion { get;}

        /// <summary>
        /// Image de l'application.
        /// </summary>
        System.Drawing.Bitmap bmpPictureApplication { get;}

        /// <summary>
        /// Liste d'informa$ons additionnelles à exposer à propos de l'application.
        /// </summary>
        List<IInfoItem> lstComplementInfo { get;}
    }

    /// <summary>
    /// Interface représentant une information additionnelle telle celle d'un fabricant du logiciel à afficher spécifiquement à propos du logiciel
    /// </summary>
    public interface IInfoItem
    {
        /// <summary>
        /// Libellé de l'information présentée
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// Valeur associée de l'information à présenter
        /// </summary>
        string Value { get; set; }
    }

    /// <summary>
    /// Méthode déléguée permettant d'assurer la communication entre une interface de paramétre d'un dt à valider et la classe de validation
    /// appartenant à un module du logiciel choisi (Exemple : module de gestion des propriétés fisiques des parcelles)
    /// </summary>
    /// <param name="pStrLabel">variable transmise par le module de validation pour affichage à l'utilisateur dans un label</param>
    public delegate void DisplayLabelUpDate(string pStrLabel);

    /// <summary>
    /// Gestion d'interface d'affichage des messages à destination l'utilisateur
    /// </summary>
    public interface IMessageManager
    {
        #region Affichage de message sans retour de resultat

        /// <summary>
        /// Affiche, sans surcharge, à l'utilisateur un message (élément de mise en page par défaut pour l'application)
        /// </summary>
        /// <param name="pStrMessage">Message à présenter à l'utilisateur</param>
        /// <returns></returns>
        bool SendMessageToUser(string pStrMessage);

        /// <summary>
        /// Affiche à l'utilisateur un message
        /// </summary>
        /// <param name="pStrMessage">Message à présenter à l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <returns></returns>
        bool SendMessageToUser(string pStrMessage, string pStrTitle);

        /// <summary>
        /// Affiche à l'utilisateur un message
        /// </summary>
        /// <param name="pStrMessage">Message à présenter à l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <param name="pMsgOwner">fenêtre propriétaire permettant d'assurer que l'affichage se fasse au dessus de cette fenêtre (si celle-ci n'est pas null)</param>
        /// <returns></returns>
        bool SendMessageToUser(string pStrMessage, string pStrTitle, IWin32Window pMsgOwner);

        #endregion

        /// <summary>
        /// Affiche un message à l'utilisateur
        /// </summary>
        /// <param name="pStrMessage">Le message à afficher ù l'attention de l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <param name="pImageType">Icône de présentation du message Ex: MessageUserImageType.Error</param>
        /// <returns></returns>
        bool PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserImageType pImageType);

        /// <summary>
        /// Affiche un message à l'utilisateur avec boutons d'action possibles
        /// </summary>
        /// <param name="pStrMessage">Le message à afficher ù l'attention de l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <param name="pActions">Choix des boutons à activer ex: MessageUserActions.OkCancel</param>
        /// <param name="pImageType">Icône de présentation du message Ex: MessageUserImageType.Error</param>
        /// <returns></returns>
        MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserImageType pImageType);

        /// <summary>
        /// Affiche un message à l'utilisateur avec boutons d'action possibles
        /// </summary>
        /// <param name="pStrMessage">Le message à afficher ù l'attention de l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <param name="pActions">Choix des boutons à activer ex: MessageUserActions.OkCancel</param>
        /// <param name="pImageType">Icône de présentation du message Ex: MessageUserImageType.Error</param>
        /// <param name="pMsgOwner">fenêtre propriétaire permettant d'assurer que l'affichage se fasse au dessus de cette fenêtre (si celle-ci n'est pas null)</param>
        /// <returns></returns>
        MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserImageType pImageType, IWin32Window pMsgOwner);

        /// <summary>
        /// Affiche un message à l'utilisateur avec boutons d'action possibles
        /// </summary>
        /// <param name="pStrMessage">Le message à afficher ù l'attention de l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <param name="pActions">Choix des boutons à activer ex: MessageUserActions.OkCancel</param>
        /// <param name="pDefaultActionResponse">Action par défaut</param>
        /// <param name="pImageType">Icône de présentation du message Ex: MessageUserImageType.Error</param>
        /// <returns></returns>
        MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserDefaultActionResponse pDefaultActionResponse, MessageUserImageType pImageType);

        /// <summary>
        /// Affiche un message à l'utilisateur avec boutons d'action possibles
        /// </summary>
        /// <param name="pStrMessage">Le message à afficher ù l'attention de l'utilisateur</param>
        /// <param name="pStrTitle">Titre du message à présenter à l'utilisateur</param>
        /// <param name="pActions">Choix des boutons à activer ex: MessageUserActions.OkCancel</param>
        /// <param name="pDefaultActionResponse">Action par défaut</param>
        /// <param name="pImageType">Icône de présentation du message Ex: MessageUserImageType.Error</param>
        /// <param name="pMsgOwner">fenêtre propriétaire permettant d'assurer que l'affichage se fasse au dessus de cette fenêtre (si celle-ci n'est pas null)</param>
        /// <returns>le résultat du choix de l'utilisateur</returns>
        MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserDefaultActionResponse pDefaultActionResponse, MessageUserImageType pImageType, IWin32Window pMsgOwner);

        /// <summary>
        /// Ouvre l'explorateur permettant de rechercher un chemin s'apparentant à un dossier
        /// </summary>
        /// <param name="pStrDescription">Texte affiché avant l'arborescence de dossiers</param>
        /// <param name="pStrUserAction">Texte associé pour le bouton d'action, sinon mettre string.empty</param>
        /// <param name="pStrRootFolder">Dossier racine à montrer en premier, sinon mettre string.empty</param>
        /// <returns>Le chemin du dossier sélectionné par l'utilisateur</returns>
        string PromptClientFolderBrowser(string pStrDescription, string pStrUserAction, string pStrRootFolder);
    }

    /// <summary>
    /// Liste des actions possibles pour l'utilisateur dans une boite de dialogue
    /// </summary>
    public enum MessageUserActions
    {
        /// <summary>
        /// bouton OK
        /// </summary>
        OK = 0,
        /// <summary>
        /// bouton OK et annuler
        /// </summary>
        OKCancel = 1,
        /// <summary>
        /// bouton Abort Retry Ignore
        /// </summary>
        AbortRetryIgnore = 2,
        /// <summary>
        /// bouton YesNo Cancel
        /// </summary>
        YesNoCancel = 3,
        /// <summary>
        /// bouton Yes No
        /// </summary>
        YesNo = 4,
        /// <summary>
        /// bouton Retry Cancel
        /// </summary>
        RetryCancel = 5
    }

    /// <summary>
    /// Liste des actions par défaut de l'utilisateur
    /// </summary>
    public enum MessageUserDefaultActionResponse
    {
        /// <summary>
        /// action par défaut : la 1ère
        /// </summary>
        DefaultIsAction1 = 0,
        /// <summary>
        /// action par défaut : la 2nd
        /// </summary>
        DefaultIsAction2 = 256, // 1 << 8
        /// <summary>
        /// action par défaut : la 3ème
        /// </summary>
        DefaultIsAction3 = 512 // 2 << 8
    }

    /// <summary>
    /// Liste des Icônes à afficher dans la boite de dialogue
    /// </summary>
    public enum MessageUserImageType
    {
        /// <summary>
        /// pas d'image
        /// </summary>
        None = 0,
        /// <summary>
        /// Icone d'erreur
        /// </summary>
        Error = 16, // 0x00000010
        /// <summary>
        /// Icone d'erreur
        /// </summary>
        Hand = 16,
        /// <summary>
        /// Icone d'erreur
        /// </summary>
        Stop = 16,
        /// <summary>
        /// Icone de question
        /// </summary>
        Question = 32, // 0x00000020
        /// <summary>
        /// Icone d'exclamation
        /// </summary>
        Exclamation = 48, // 0x00000030
        /// <summary>
        /// Icone d'exclamation
        /// </summary>
        Warning = 48,
        /// <summary>
        /// Icone d'information
        /// </summary>
        Information = 64, // 0x00000040
        /// <summary>
        /// Icone d'information
        /// </summary>
        Asterisk = 64
    }

    /// <summary>
    /// Interface pour la sauvegarde de document à des fins sécuritaires via un backup automatique sur serveur distant
    /// </summary>
    public interface iDeedBackupInformation
    {
        /// <summary>
        /// Chemin du document courant à sauvegarder
        /// </summary>
        string StrDeedNumber { get;}
        
        /// <summary>
        /// Date de sauvegarde pour une gestion ultérieure par rapport à l'historique
        /// </summary>
        DateTime BackupDate { get;}
        
        /// <summary>
        /// Petit libellé informatif à accoler la sauvegarde
        /// </summary>
        string StrLabel { get;}

        /// <summary>
        /// Chemin complet du fichier à sauvegarder
        /// </summary>
        string StrDocumentFilePath { get;}
        
        /// <summary>
        /// Nom du fichier
        /// </summary>
        string StrDocumentFileName { get;}
        
        /// <summary>
        /// Liste des chemins des fichiers liés à sauvegarder
        /// </summary>
        List<string> lstStrBackupFiles { get;}
    }
}
