// Stand-in for CodersLab.Windows.Controls.TreeView, outside code that no registry here serves.
// Written from what the program calls, and nothing more: a multi-select TreeView with
// SelectedNodes, SelectionMode, SelectionBackColor and AfterDeselect.
// The base TreeView's own SelectedNode is never set: every BeforeSelect is cancelled, and clicks
// and Up/Down keys are handled here instead. Selected nodes are painted through their own
// BackColor and ForeColor, which get back their earlier values when the node is deselected.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CodersLab.Windows.Controls
{
    public enum TreeViewSelectionMode { SingleSelect, MultiSelect }

    public class TreeView : System.Windows.Forms.TreeView
    {
        public NodesCollection SelectedNodes { get; }
        public TreeViewSelectionMode SelectionMode { get; set; }
        public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
        public event TreeViewEventHandler AfterDeselect;

        // anchor: where a Shift range starts; cursor: the node the Up/Down keys move from.
        private TreeNode anchor, cursor;

        public TreeView() { SelectedNodes = new NodesCollection(this); }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeViewHitTestInfo hit = HitTest(e.Location);
                if (hit.Node != null && hit.Location != TreeViewHitTestLocations.PlusMinus)
                    Pick(hit.Node, ModifierKeys, TreeViewAction.ByMouse);
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                base.OnKeyDown(e);
                return;
            }
            TreeNode from = cursor != null && cursor.TreeView == this ? cursor
                : SelectedNodes.Count > 0 ? SelectedNodes[SelectedNodes.Count - 1] : null;
            TreeNode to = from == null ? TopNode
                : e.KeyCode == Keys.Down ? from.NextVisibleNode : from.PrevVisibleNode;
            if (to != null)
            {
                Pick(to, e.Modifiers & Keys.Shift, TreeViewAction.ByKeyboard);
                to.EnsureVisible();
            }
            e.Handled = true;
        }

        // Ctrl toggles the node, Shift selects from the anchor to it in visible order, anything
        // else selects it alone.
        private void Pick(TreeNode node, Keys modifiers, TreeViewAction action)
        {
            bool multi = SelectionMode == TreeViewSelectionMode.MultiSelect;
            if (multi && (modifiers & Keys.Control) != 0)
            {
                if (SelectedNodes.Contains(node)) SelectedNodes.Remove(node, action);
                else SelectedNodes.Add(node, action);
                anchor = node;
            }
            else if (multi && (modifiers & Keys.Shift) != 0 && anchor != null && anchor.TreeView == this)
                SelectOnly(Range(anchor, node), action);
            else
            {
                SelectOnly(new List<TreeNode> { node }, action);
                anchor = node;
            }
            cursor = node;
        }

        private void SelectOnly(List<TreeNode> nodes, TreeViewAction action)
        {
            foreach (TreeNode old in new List<TreeNode>(SelectedNodes))
                if (!nodes.Contains(old)) SelectedNodes.Remove(old, action);
            foreach (TreeNode node in nodes) SelectedNodes.Add(node, action);
        }

        private static List<TreeNode> Range(TreeNode from, TreeNode to)
        {
            for (int step = 0; step < 2; step++)
            {
                List<TreeNode> range = new List<TreeNode>();
                for (TreeNode n = from; n != null; n = step == 0 ? n.NextVisibleNode : n.PrevVisibleNode)
                {
                    range.Add(n);
                    if (n == to) return range;
                }
            }
            return new List<TreeNode> { to };
        }

        public class NodesCollection : IEnumerable<TreeNode>
        {
            private readonly TreeView owner;
            private readonly List<TreeNode> nodes = new List<TreeNode>();
            private readonly Dictionary<TreeNode, Color[]> colours = new Dictionary<TreeNode, Color[]>();

            internal NodesCollection(TreeView owner) { this.owner = owner; }

            public int Count { get { return nodes.Count; } }
            public TreeNode this[int index] { get { return nodes[index]; } }
            public bool Contains(TreeNode node) { return nodes.Contains(node); }

            // A null node (such as TopNode of an empty tree) is ignored.
            public void Add(TreeNode node) { Add(node, TreeViewAction.Unknown); }

            public void Clear()
            {
                while (nodes.Count > 0) Remove(nodes[0], TreeViewAction.Unknown);
            }

            internal void Add(TreeNode node, TreeViewAction action)
            {
                if (node == null || nodes.Contains(node)) return;
                nodes.Add(node);
                colours[node] = new[] { node.BackColor, node.ForeColor };
                node.BackColor = owner.SelectionBackColor;
                node.ForeColor = SystemColors.HighlightText;
                owner.OnAfterSelect(new TreeViewEventArgs(node, action));
            }

            internal void Remove(TreeNode node, TreeViewAction action)
            {
                if (!nodes.Remove(node)) return;
                node.BackColor = colours[node][0];
                node.ForeColor = colours[node][1];
                colours.Remove(node);
                if (owner.AfterDeselect != null) owner.AfterDeselect(owner, new TreeViewEventArgs(node, action));
            }

            public IEnumerator<TreeNode> GetEnumerator() { return nodes.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
        }
    }
}
