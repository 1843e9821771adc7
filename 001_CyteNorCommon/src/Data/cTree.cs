/*
 * Holds a tree through its root cTreeNode, null until assigned; the field is protected so
 * subclasses can set it directly.
 */
namespace CyteNor.Common.Data
{
    public class cTree
    {
        #region Member fields
        protected cTreeNode _rootNode = null;
        #endregion Member fields

        #region constructor
        public cTree() { }
        #endregion constructor

        #region Accessors (properties)
        public cTreeNode Root
        {
            get { return _rootNode; }
            set { _rootNode = value; }
        }
        #endregion Accessors (properties)

    }
}
