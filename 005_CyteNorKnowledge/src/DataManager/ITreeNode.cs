using System;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface definissant les methodes et les attributs d'une noeud d'un arbre.
    ///  La seule implantation connue et disponible est le studio.
    /// </summary>
    public interface ITreeNode
    {
        Boolean Checked
        {
            get;
            set;
        }
        /// <summary>
        /// IsExpanded has no setter, so through this interface it changes only by Expand and
        /// Collapse.
        /// </summary>
        Boolean IsExpanded
        {
            get;
        }
        void Collapse();
        void Expand();
    }
}
