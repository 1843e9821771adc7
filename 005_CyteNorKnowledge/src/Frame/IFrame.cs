using System;
using System.Collections.Generic;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;


namespace CyteNor.Knowledge.Frame
{
    /// <summary>
    /// Question tree of a document, with its actions and data manager.
    /// </summary>
    public interface IFrame : ISerializeBase, IPrintableFrame
    {
        IActions Actions { get; set; }

        /// <summary>
        /// Recupperation du modele de la person,
        /// ajout d'un action en fonction de la qualité du modèle
        /// </summary>
        IAction AddPerson(string pStrQuality, string pStrQualityOccurence, string pStrModelName);

        /// <summary>
        /// Indique si la création d'une personnalité est réalisable pour la frame concernée
        /// </summary>
        bool BolApplyStyle { get; set; }

        /// <summary>
        /// Indique si une question peut etre posée lors d'une sélection d'action pour les doca générés
        /// </summary>
        bool BolFrameAllowQuestion { get; set; }

        /// <summary>
        /// The frame needs input from the user.
        /// </summary>
        bool BolFrameNeedUserInteraction { get; set; }

        /// <summary>
        /// Marks that the document has been built.
        /// </summary>
        bool BolHasBeenBuilt { get; set; }

        /// <summary>
        /// Frame tied to family rights.
        /// </summary>
        bool BolIsFamilyRightsRelative { get; set; }

        /// <summary>
        /// Marks the stop point of variable harvesting for the whole frame.
        /// </summary>
        bool bolIsFrameRollStop { get; set; }

        bool bolIsFullCompleted { get; set; }

        /// <summary>
        /// Refresh modes used during a refresh.
        /// </summary>
        bool bolIsFullRefreshMode { get; set; }

        /// <summary>
        /// Marks a locked frame; strLockInfos holds the details.
        /// </summary>
        bool bolIsLocked { get; set; }

        /// <summary>
        /// Marks protected actions.
        /// </summary>
        bool bolIsActionProtected { get; set; }

        bool bolIsRefreshMode { get; set; }

        /// <summary>
        /// Read-only triggers that start building the document and starting the evaluation.
        /// </summary>
        bool bolLaunchDocConstruction { get; }

        bool bolLaunchEvaluation { get; }

        /// <summary>
        /// Destruction des actions
        /// </summary>
        void Compress();

        /// <summary>
        /// Action being handled; LastSelectedAction is the one chosen last.
        /// </summary>
        IAction CurrentAction { get; set; }

        IDataManager DataManager { get; set; }

        IDisplayManager DisplayManager { get; set; }

        /// <summary>
        /// GetActionByKey also searches by bookmark name.
        /// </summary>
        IAction GetActionByBookMarkName(string pStrBookMarkName);

        IActions GetActions();

        /// <summary>
        ///Liste type IBookMarks, de tous les bookmarks evaluables
        /// </summary>
        List<IBookmark> GetEvaluatedBookmarks();

        /// <summary>
        /// First action of the tree.
        /// </summary>
        IAction GetFirstAction();
        
        IAction GetFirstVisibleActionByBookMark(string pStrBookMarkName);

        /// <summary>
        /// Renvoi les bookmark compte tenu des occurence de la Frame en cours
        /// </summary>
        IBookmark GetLastInsertedBookMark(IBookmark pCurrentBookMark);

        /// <summary>
        /// Total count; i32GetEvaluatedActionsCount counts only evaluable actions.
        /// </summary>
        int i32GetActionsCount();

        /// <summary>
        /// Retourne le nombre d'actions evaluable de la frame
        /// </summary>
        int i32GetEvaluatedActionsCount();

        int i32GetId();

        int i32Id { get; set; }

        /// <summary>
        /// Utilisé lors de la creation de document
        /// </summary>
        int i32LastTextEditorIndex { get; set; }

        /// <summary>
        /// Must be called with the tree node manager before the frame is used.
        /// </summary>
        void Initialize(ITreeNodeManager pTreeNodeManager);

        IAction LastSelectedAction { get; set; }

        /// <summary>
        /// Names of the bookmarks the frame defines.
        /// </summary>
        List<String> lstGetDefinedBookmarks();

        /// <summary>
        /// Retourne la liste des action portant la même occurence que pStrReferenceOccurence en recherheant l'occurence via pStrReferenceOccurencePath
        /// </summary>
        /// <param name="pStrReferenceOccurence"></param>
        /// <param name="pStrReferenceOccurencePath"></param>
        /// <returns></returns>
        List<IAction> lstGetSameOccurenceActions(string pStrReferenceOccurence, string pStrReferenceOccurencePath);

        object objTag {  get; set;  }

        /// <summary>
        /// Roll-stop action before RebuildRollStopAction, kept next to the current one.
        /// </summary>
        IAction OldRollStopAction { get; set; }

        /// <summary>
        /// Runs the frame; BolHasBeenPlayed reports whether this happened.
        /// </summary>
        void Play();

        void RebuildRollStopAction();

        /// <summary>
        /// Refreshes from pStartAction; the overload without an argument starts at the beginning.
        /// </summary>
        void Refresh(IAction pStartAction);

        void Refresh();

        IAction RollStopAction { get; set; }

        string strActeMixtePro { get; set; }

        /// <summary>
        /// Base de donnée par défauit de toutes les action dont l'element baseDoc n'est pas défini
        /// </summary>
        string strBaseDoc { get; set; }

        /// <summary>
        /// Document bases for the common, family and master document sets.
        /// </summary>
        string strBaseDocCommun { get; set; }

        string strBaseDocFamille { get; set; }

        string strBaseDocMasterDocument { get; set; }

        /// <summary>
        /// Form document.
        /// </summary>
        string strFormDoc { get; set; }

        /// <summary>
        /// Despite its name, this method returns a bookmark found from its translated name.
        /// </summary>
        IBookmark strGetBookmarkDocumentNameFromTranslatedName(string pStrTranslatedBookmarkName);

        string strGetName();

        string strGetOldKey();

        /// <summary>
        /// Embedded model.
        /// </summary>
        string strIntegratedModel { get; set; }

        /// <summary>
        /// Index of the last action, held as a string.
        /// </summary>
        string strLastActionIndex { get; set; }

        string strLockInfos { get; set; }

        /// <summary>
        /// Visa utilsé lors de la création de doc
        /// </summary>
        string StrManageVisa { get; set; }

        /// <summary>
        /// Frame mode.
        /// </summary>
        string strMode { get; set; }
        /// <summary>
        /// Modele passé sur la cmd
        /// </summary>
        string strModele { get; set; }

        /// <summary>
        /// Model of the master document.
        /// </summary>
        string strModeleMasterDocument { get; set; }

        string strName { get; set; }

        /// <summary>
        /// Nature of the formality.
        /// </summary>
        string strNatureFormalite { get; set; }

        /// <summary>
        /// Takes the FrameType values.
        /// </summary>
        string strType { get; set; }

        ITreeNodeManager TreeNodeManager { get; set; }

        bool BolHasBeenPlayed { get; }

        IAction GetActionByKey(string pStrBookmarkName);

        /// <summary>
        /// Next id to give to a new action.
        /// </summary>
        int i32NextActionId { get; }

        /// <summary>
        /// Every variable the frame uses.
        /// </summary>
        List<IVariable> lstGetFrameVars();

        /// <summary>
        /// Actions that set pReferenceVar versus actions that check it.
        /// </summary>
        List<IAction> lstGetActionsThatDefineValue(IVariable pReferenceVar);

        List<IAction> lstGetActionsThatCheckValue(IVariable pReferenceVar);
    }
}
