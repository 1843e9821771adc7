using System;
using System.Collections.Generic;
using System.Collections.Generic;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.Knowledge.Frame
{
    /// <summary>
    /// A question node of the frame tree; its child answers are themselves actions, which makes the
    /// tree recursive.
    /// </summary>
    public interface IAction : ISerializeBase , IPrintableAction
    {
        /// <summary>
        /// Action Parent depuis Answers
        /// </summary>
        IAnswers AnswersParent { get; set; }

        /// <summary>
        /// Child answers of this action; AnswersParent is the collection holding the action.
        /// </summary>
        IAnswers Answers { get; set; }

        IFrame AttachedFrame { get; set; }

        /// <summary>
        /// Clones are identified by an integer id here, while strIdClone holds the id as a string.
        /// </summary>
        bool bolCloneExists(int pIntCloneId);

        /// <summary>
        /// test si l'occurence est 1
        /// </summary>
        /// <returns></returns>
        bool bolIsDefault();

        /// <summary>
        /// Test si la définition  de la valeur d'occurence retourne ou pas iOccurence par défaut
        /// </summary>
        /// <returns></returns>
        bool bolIsDefault( bool pBolAutoSelect );

        /// <summary>
        /// Evaluation of strCondition, which decides whether the action applies.
        /// </summary>
        bool bolIsEvaluateCondition();

        bool bolIsLink { get; }

        ///<summary>
        /// Indique si des actions fils diposent d'une occurence autre que la valeur 1 par défaut
        ///</summary>
        bool bolIsModifiable { get; set;}

        /// <summary>
        /// Marks an action that stands for an occurrence.
        /// </summary>
        bool bolIsOccurence { get; set; }

        /// <summary>
        /// Indique si l'action est issu d'une occurence fixe qui ne doit pas apparaitre dans le document final
        /// </summary>
        bool bolIsOccurenceFixed { get; set; }

        /// <summary>
        /// Marks an action whose bookmarks are being restored.
        /// </summary>
        bool bolIsRestore { get; set; }

        /// <summary>
        /// Marque la fin de la sélection lors de la harvest des variables
        /// </summary>
        bool bolIsRollStop { get; set; }

        IBookmarks Bookmarks { get; set; }

        void ChildManage();

        /// <summary>
        /// The clone is attached to pAnswers and receives pStrIdClone, which is passed down to its
        /// bookmarks, variables and answers.
        /// </summary>
        IAction Clone(IAnswers pAnswers, string pStrIdClone);

        /// <summary>
        /// Releases the child actions.
        /// </summary>
        void Compress();

        /// <summary>
        /// Builds the clones needed for i32OccurencesNumbers.
        /// </summary>
        void CreateMyOccurences();

        IDefineValue DefineValue { get; set; }

        IDisplay Display { get; set; }

        IDisplayManager DisplayManager { get; }

        /// <summary>
        /// Adds one more occurrence of this action.
        /// </summary>
        void Duplicate();

        IAction GetActionByBookMarkName(string pStrBookMarkName);

        /// <summary>
        /// pBolReflectMirror chooses whether the walk goes through strMirror when moving up.
        /// </summary>
        IAction GetActionParent( bool pBolReflectMirror);

        IAction GetActionParent();

        /// <summary>
        /// Id of the last occurrence level above this action.
        /// </summary>
        string strGetLastOccurenceLevelId();

        IAnswers GetAnswers();

        IBookmarks GetBookMarks();

        /// <summary>
        /// Récupperation d'un clone par son Id
        /// </summary>
        /// <param name="pIntCloneId"></param>
        /// <returns></returns>
        IAction getClone(int pIntCloneId);

        List<IAction> getClones();

        /// <summary>
        /// First previous node still present in the tree, used when inserting a node again.
        /// </summary>
        ITreeNode GetFirstPreviousExisting();

        IAction GetFirstVisibleActionByBookMark(string pStrBookMarkName);

        IAction GetFirstVisibleActionParent();

        ITreeNode GetParentToAttach();

        /// <summary>
        /// Number of occurrences; OccurencesValues.Default is 1 and Undefine is -1.
        /// </summary>
        int i32OccurencesNumbers { get; set; }

        /// <summary>
        /// Check Show condition
        /// </summary>
        void Manage();

        /// <summary>
        /// Object type of the action.
        /// </summary>
        ObjectType objObjectType { get; set; }

        /// <summary>
        /// Free storage slot; the type is not fixed.
        /// </summary>
        object objStorage { get; set; }

        object objTag { get; set; }

        /// <summary>
        /// Key carried over from the earlier model.
        /// </summary>
        IOldKey OldKey { get; set; }

        void Parse();

        /// <summary>
        /// pBolParseAnswers decides whether the child answers are parsed too.
        /// </summary>
        void Parse(bool pBolParseAnswers);

        /// <summary>
        /// Writes the variables of DefineValue and Selection to the data manager.
        /// </summary>
        void RecordVariables();

        void Save();

        void Select();

        ISelection Selection { get; set; }

        void SetSelectedStyle(bool pBolHighlight);

        string strCode { get; set; }

        string strComment { get; set; }

        string strCondition { get; set; }

        /// <summary>
        /// Builds a name from the label and an index.
        /// </summary>
        string strGetConstructName(string pStrLabel, int pI32Index);

        string strGetFrameOccurence();

        string strGetFrameQuality();

        string strGetOccurencePath();

        string strId { get; set; }

        string strIdClone { get; set; }

        string strLabel { get; set; }

        /// <summary>
        /// Id of the action this one mirrors.
        /// </summary>
        string strMirror { get; set; }

        string strOccurence { get; set; }

        string strOccurenceLabel { get; set; }

        /// <summary>
        /// Occurrence name before cloning, used to rebuild clone labels.
        /// </summary>
        string strOriginalOccurenceName { get; set; }

        string strQuality { get; set; }

        string strSection { get; set; }

        void UnSelect();

        void UnSelectChild();

        /// <summary>
        /// The overload with no argument takes the occurrence from the current context.
        /// </summary>
        bool ChangeOccurence();

        /// <summary>
        /// Mise a jour du label 
        /// </summary>
        /// <param name="pI32NewOccurence"></param>
        bool ChangeOccurence(int pI32NewOccurence);

        /// <summary>
        /// Construction d'un label de clone à partir du label original en remplacant la superscript
        /// </summary>
        /// <param name="pClone"></param>
        /// <returns></returns>
        string StrGetCloneLabel(IAction pClone);

        /// <summary>
        /// Remonte l'abr are jusqu'au premier noeud
        /// </summary>
        /// <returns></returns>
        IAction GetFirstLevelParent();

        /// <summary>
        /// Parcour iteratif de l'arbre pour déterminer si pChildAction est un descendant de l'action courante
        /// </summary>
        /// <param name="pChildAction"></param>
        /// <returns></returns>
        bool BolIsParentOf(IAction pChildAction);

        /// <summary>
        ///  Parcourt iteratif des enfants de this
        /// </summary>
        /// <param name="pAnswers"></param>
        /// <param name="pChildAction"></param>
        /// <returns></returns>
        bool bolFindActionInAnswers(IActions pAnswers, IAction pChildAction);

        /// <summary>
        /// Retire un noeud de l'arbre de la frame en cours
        /// </summary>
        void RemoveFromTreeView();

        /// <summary>
        /// Contient l'accord a réaliser
        ///  actuellement ne concerne que l'emablerie
        /// </summary>
        string StrAccordImmeuble { get; }
    }
}
