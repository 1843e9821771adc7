using System;
using CyteNor.Knowledge.Frame;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface définissant l'ensemble de meethodes succeptibles de gérer un noeud d'un arbre comme dans le studio.
    /// </summary>
    public interface ITreeNodeManager
    {
        
        void SetChoicesColor(ITreeNode pTreeNode);
        void SetRollStopStyle(ITreeNode pTheTreeNode);

        /// <summary>
        /// Ajoute une couleur au noeud sélectionné dans l'arbre.
        /// </summary>
        /// <param name="pTheTreeNode">le noeud sélectionné dans l'arbre</param>
        void SetSelectStyle(ITreeNode pTheTreeNode, bool pBolIsThereIsBookMarks, bool pBolIsLink, ObjectType pObjectType);
        void Clear(ITreeNode pTheTreeNode);
        /// <summary>
        /// Associe une frame à un noeud racine.
        /// </summary>
        /// <param name="pFrame">la frame à associer au noeud</param>
        void CreateFrameRoot(IFrame pFrame);
        void StoreTopNode();
        /// <summary>
        /// Takes no argument, so it can only return to the node saved by the last StoreTopNode.
        /// StoreTopNode must come first.
        /// </summary>
        void RestoreTopNode();
        void Expand(ITreeNode pTheTreeNode);
		void Freeze();
		ITreeNode GetMyITreeNode(string pStrLabel, string pStrToolTip, bool pBolIsChecked, bool pBolIsQuestion, bool pBolHasAssociatedBookMarks, bool pBolIsRollStop, ITreeNode pParent, ITreeNode pPrevious, object pObjTag, ObjectType ObjectType);
		/// <summary>
		/// Same as the previous overload plus pBolIsLink. The shorter one leaves the link state to
		/// the implementation.
		/// </summary>
		ITreeNode GetMyITreeNode(string pStrLabel, string pStrToolTip, bool pBolIsChecked, bool pBolIsQuestion, bool pBolHasAssociatedBookMarks, bool pBolIsRollStop, bool pBolIsLink, ITreeNode pParent, ITreeNode pPrevious, object pObjTag, ObjectType ObjectType);
		
        /// <summary>
        /// Renvoi le noeud racine
        /// </summary>
        /// <returns>le noeud racine de l'arbre</returns>
        ITreeNode GetFirstNode();
		int GetIconId(bool pBolIsQuestion, bool pBolIsChecked, bool pBolHasFilesAssociated, bool pBolIsRollStop, bool pBolHasToolTip);
        /// <summary>
        /// Same as the previous overload plus ObjectType, so person, company and house nodes can
        /// get different icon ids.
        /// </summary>
        int GetIconId(bool pBolIsQuestion, bool pBolIsChecked, bool pBolHasFilesAssociated, bool pBolIsRollStop, ObjectType pObjectType,
                            bool pBolHasToolTip);
		void objSetTagObject(ITreeNode pTheTreeNode, object pObjTagObject);
		void OnlyDisplaySelected(ITreeNode pTreeNode);
		void Remove(ITreeNode pTheTreeNode);
		void RemoveRollStopStyle(ITreeNode pTheTreeNode, bool pBolIsThereIsBookMarks);
        /// <summary>
        /// Takes the question, bookmark and link flags because the node's plain style depends on
        /// them. SetSelectStyle takes the last two as well.
        /// </summary>
        void RemoveSelectStyle(ITreeNode pTheTreeNode, bool pBolIsQuestion, bool pBolIsThereIsBookMarks, bool pBolIsLink);
		void Repaint();
		void Restaure(IAction pAction);
		void SetLastNodeVisibility();
		void SetVisible(ITreeNode pTheTreeNode);
		void SetTopNode(ITreeNode pTheTreeNode);
		void strSetLabel(ITreeNode pTheTreeNode, string pStrLabel);
		void SetTag(ITreeNode pTheTreeNode, object objTag);
        void Highlight(ITreeNode pTheTreenode, Boolean pBolSetHighlight);
    }
}
