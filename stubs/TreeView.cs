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
        public Color SelectionBackColor { get; set; }
        public event TreeViewEventHandler AfterDeselect;

        public TreeView() { SelectedNodes = new NodesCollection(this); }

        public class NodesCollection : IEnumerable
        {
            private readonly TreeView owner;
            private readonly List<TreeNode> nodes = new List<TreeNode>();
            internal NodesCollection(TreeView owner) { this.owner = owner; }
            public int Count { get { return nodes.Count; } }
            public TreeNode this[int index] { get { return nodes[index]; } }
            public bool Contains(TreeNode node) { return nodes.Contains(node); }
            public void Add(TreeNode node) { nodes.Add(node); }
            public void Clear() { nodes.Clear(); }
            public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
        }
    }
}
