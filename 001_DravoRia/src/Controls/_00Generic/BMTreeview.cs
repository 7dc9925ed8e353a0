/*
 * Extends TreeView with multi-selection kept in m_coll. BeforeSelect records the clicked node in
 * m_lastNode and sets the Shift anchor m_firstNode. AfterSelect then updates m_coll by the
 * modifier held: Ctrl toggles a node, Shift adds a range, and no modifier replaces the selection.
 * While drag mode is on, AfterSelect only moves m_lastNode as the drop target. Selection shows
 * through OnDrawNode in owner-draw mode, or through node colours that paintSelectedNodes sets and
 * removePaintFromNodes resets.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DravoRia.Controls.ProjectTreeview;

namespace DravoRia.Controls._00Generic
{
    public class BMTreeview : TreeView
    {
        protected ArrayList m_coll; // collection of selected nodes
        protected TreeNode m_lastNode; // the last selected node
        protected TreeNode m_firstNode; // the beginning node when shifting
        protected TreeNode m_currentPaintedOverride; // overrides the last node during drag operations:
        protected TreeNode m_dragFolder;
        protected bool changeSelection=true;

        private System.ComponentModel.IContainer components;
        private bool m_doDrag;


        // CONSTRUCTOR

        public BMTreeview()
        {
            InitializeComponent();
            m_coll = new ArrayList();
        }

        /// <summary>
        /// Returns the selection in the order it was added. Nodes that are not TreeElement become
        /// null entries, because the cast uses as.
        /// </summary>
        public TreeElement[] getNodes()
        {
            TreeElement[] nodes = new TreeElement[m_coll.Count];

            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i] = m_coll[i] as TreeElement;
            }
            return nodes;
        }


        // DRAWING

        protected void paintSelectedNodes()
        {
            // Sets explicit colours on each node for when the tree draws itself. m_lastNode then
            // gets orange on top of any highlight.
            foreach (TreeNode n in m_coll)
            {
                // you can also use you own colors and images here
                n.BackColor = SystemColors.Highlight;
                n.ForeColor = SystemColors.HighlightText;
            }
            if (m_lastNode != null)
            {
                // you can also use you own colors and images here
                m_lastNode.BackColor = Color.Orange;
            }
        }

        /// <summary>
        /// Used only when DrawMode is an owner-draw mode. The node's own font and colour win over
        /// the tree's.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeNodeStates state = e.State;
            Font nodeFont = e.Node.NodeFont;

            // set default font
            if (nodeFont == null)
                nodeFont = e.Node.TreeView.Font;

            // set default color
            Color foreColor = e.Node.ForeColor;
            if (foreColor == Color.Empty)
                foreColor = e.Node.TreeView.ForeColor;

            // Selection takes priority over the last-node marking, so a node that is both is
            // painted as selected.
            if (m_coll.Contains(e.Node))
            {
                // paint selection back- and forecolor
                foreColor = SystemColors.HighlightText;
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds);
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds, foreColor, Color.White);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, foreColor, SystemColors.Highlight, TextFormatFlags.Default);
            }
            else if (m_lastNode != null && e.Node == m_lastNode)
            {
                // paint last node
                e.Graphics.FillRectangle(new SolidBrush(Color.DarkGray), e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, foreColor, TextFormatFlags.Default);
            }
            else
            {
                // paint background
                e.Graphics.FillRectangle(new SolidBrush(BackColor), e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, foreColor, TextFormatFlags.Default);
            }
        }


        // EVENTS

        private void BMTreeview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Exact equality, so Ctrl+Shift matches neither flag and falls through to normal
            // selection.
            bool isCtrl = (ModifierKeys == Keys.Control);
            bool isShift = (ModifierKeys == Keys.Shift);

            if (m_coll == null)
                return;

            // SELECT MULTIPLE WITH CTRL

            if (isCtrl)
            {
                // Ctrl toggles one node. Before a removal, every selected node's colours go back
                // to tree defaults, so the removed node loses its explicit paint.
                if (!m_coll.Contains(e.Node))
                    m_coll.Add(e.Node);
                else
                {
                    removePaintFromNodes();
                    m_coll.Remove(e.Node);
                }
                Refresh();
                return;
            }

            // SELECT WITH SHIFT

            if (isShift)
            {
                Queue q = new Queue();
                TreeNode fNode = m_firstNode;
                TreeNode lNode = e.Node;

                // isParent must work both ways!
                bool insert = isParent(m_firstNode, e.Node);
                if (!insert)
                {
                    insert = isParent(lNode, fNode);
                    if (insert)
                    {
                        TreeNode h = fNode;
                        fNode = lNode;
                        lNode = h;
                    }
                }

                // check if lastnode is ancestor, if so select everything inbetween
                if (insert)
                {
                    // Walks up from the descendant until fNode.Parent, so fNode itself is
                    // included. With a grandparent as anchor and a grandchild clicked, grandchild,
                    // child and grandparent are added.
                    TreeNode node = lNode;
                    while (node != fNode.Parent)
                    {
                        if (!m_coll.Contains(node))
                            q.Enqueue(node);
                        node = node.Parent;
                    }
                }

                // check if siblings
                else if (fNode.Parent == null && lNode.Parent == null || (fNode.Parent != null && fNode.Parent.Nodes.Contains(lNode)))
                {
                    // Siblings, either both at root or under one parent. The swap makes the walk
                    // go forward through NextNode: anchor at index 4 and click at index 1 adds
                    // indexes 1 to 4.
                    int index1 = fNode.Index;
                    int index2 = lNode.Index;
                    if (index2 < index1)
                    {
                        TreeNode h = fNode;
                        fNode = lNode;
                        lNode = h;
                        index1 = fNode.Index;
                        index2 = lNode.Index;
                    }

                    TreeNode node = fNode;
                    while (index1 <= index2)
                    {
                        if (!m_coll.Contains(node))
                            q.Enqueue(node);
                        node = node.NextNode;
                        index1++;
                    }
                }

                // else select these two
                else
                {
                    // Nodes that are neither related nor siblings add only the two endpoints.
                    if (!m_coll.Contains(fNode))
                        q.Enqueue(fNode);
                    if (!m_coll.Contains(lNode))
                        q.Enqueue(lNode);
                }

                // collect and show
                m_coll.AddRange(q);
                Refresh();
                // The anchor moves to the clicked node, so the next Shift click ranges from here.
                m_firstNode = e.Node;
                return;
            }

            // In drag mode the selection stays as it is, and m_lastNode only marks the drop
            // target. A null node falls back to the node keyed "Project".
            if (m_doDrag)
            {
                if (e.Node == null)
                    m_lastNode = Nodes["Project"];
                else
                    m_lastNode = e.Node;

                Refresh();
                return;
            }

            // NORMALLY SELECT A NODE

            if (m_coll != null && m_coll.Count > 0 && !m_coll.Contains(e.Node))
            {
                // Clicking outside the selection clears it. Clicking a node that is already
                // selected keeps the whole set, so a drag of several nodes can start from any of
                // them.
                removePaintFromNodes();
                m_coll.Clear();
            }

            if (m_coll != null && !m_coll.Contains(e.Node))
                m_coll.Add(e.Node);

            Refresh();
        }

        public void setDragDrop(bool state)
        {
            if (m_doDrag == state)
                return;

            m_doDrag = state;
            // Leaving drag mode clears the drop-target marker.
            if (!state)
                m_lastNode = null;
        }

        private void BMTreeview_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            bool isCtrl = (ModifierKeys == Keys.Control);
            bool isShift = (ModifierKeys == Keys.Shift);

            if (m_coll == null)
                return;

            // isCtrl -> unselect in BeforeSelect to make drag & drop with multilple nodes possible
            if (isCtrl && m_coll.Contains(e.Node))
                return;

            // Reached unless Ctrl is held on an already selected node. It records the node about
            // to be selected, and the anchor moves unless a Shift range is being extended.
            m_lastNode = e.Node;

            // unfreeze first node
            if (!isShift || m_firstNode == null)
                m_firstNode = e.Node;
        }

        protected void removePaintFromNodes()
        {
            if (m_coll.Count == 0)
                return;

            // The first selected node's tree supplies the default colours. If that node has been
            // removed from its tree, no colours are reset.
            TreeNode node = (TreeNode)m_coll[0];
            if (node.TreeView == null)
                return;

            Color back = node.TreeView.BackColor;
            Color fore = node.TreeView.ForeColor;
            foreach (TreeNode n in m_coll)
            {
                n.BackColor = back;
                n.ForeColor = fore;
            }
        }

        protected bool isParent(TreeNode parentNode, TreeNode childNode)
        {
            // A node counts as its own parent, so a Shift click on the anchor itself takes the
            // ancestor branch and adds just that node.
            if (parentNode == childNode)
                return true;

            TreeNode parent = childNode;
            // Climbs from the child and stops at parentNode, which gives true, or past the root at
            // null, which gives false.
            while (!(parent == parentNode) && parent != null && !(parent == parentNode))
                parent = parent.Parent;

            return (parent == parentNode);
        }


        // DISPOSE

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // DESIGNER 

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            LineColor = System.Drawing.Color.Black;

            BeforeSelect += new TreeViewCancelEventHandler(BMTreeview_BeforeSelect);
            AfterSelect += new TreeViewEventHandler(BMTreeview_AfterSelect);

            ResumeLayout(false);
        }
    }
}
