using System.Windows.Forms;
using DravoRia.Controls._00Generic;

namespace DravoRia.Controls.ProjectTreeview
{
    /// <summary>
    /// A node of the project tree that knows its kind.
    /// </summary>
    public class TreeElement : TreeNode
    {
        protected bmTreeTypes treeType;

        protected TreeElement(bmTreeTypes type)
        {
            treeType = type;
        }

        protected TreeElement(bmTreeTypes type, string text) : base(text)
        {
            treeType = type;
        }

        protected TreeElement(bmTreeTypes type, string key, string text) : base(text)
        {
            Name = key;
            treeType = type;
        }

        public bmTreeTypes getTreeType()
        {
            return treeType;
        }

        public BMTreeview getTreeView()
        {
            return TreeView as BMTreeview;
        }

        public TreeElement getParent()
        {
            return Parent as TreeElement;
        }

        /// <summary>
        /// The section root this node sits in (Project, Composition, ...); a root returns itself.
        /// </summary>
        public TreeElement getRootNode()
        {
            TreeNode node = this;
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            return node as TreeElement;
        }

        /// <summary>
        /// True when node lies anywhere below this node, not only directly under it.
        /// </summary>
        public bool ContainsNode(TreeNode node)
        {
            if (node.Parent == null) return false;
            if (node.Parent.Equals(this)) return true;

            return ContainsNode(node.Parent);
        }
    }
}
