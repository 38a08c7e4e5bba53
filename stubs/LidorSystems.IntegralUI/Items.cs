// Stand-in for LidorSystems.IntegralUI (a WinForms control library that no package registry serves).
// The tree's objects: nodes, sub-items (cells), columns and their collections.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists.Collections;
using LidorSystems.IntegralUI.Lists.Style;

namespace LidorSystems.IntegralUI.Lists
{
    public enum ColumnContentType { Default, CommandButton }

    public enum ContentControlVisibility { Always, Selected }

    /// <summary>
    /// A row of the tree. Top-level nodes hang under the control's RootNode, so their Parent is
    /// never null while they are in a tree and their Level is 0.
    /// </summary>
    public class TreeListViewNode : ObjectBase
    {
        private readonly TreeListView rootOwner;
        private string content;
        internal bool selected;
        internal bool expanded;

        public TreeListViewNode()
        {
            Nodes = new TreeListViewNodeCollection(this);
            SubItems = new TreeListViewSubItemCollection(this);
        }

        internal TreeListViewNode(TreeListView owner) : this()
        {
            rootOwner = owner;
            expanded = true;
        }

        public TreeListViewNodeCollection Nodes { get; }

        public TreeListViewSubItemCollection SubItems { get; }

        public TreeListViewNode Parent { get; internal set; }

        /// <summary>Text shown when the node has no sub-items; markup tags are not drawn.</summary>
        public string Content
        {
            get { return content; }
            set { content = value; Changed(); }
        }

        public ContextMenuStrip ContextMenu { get; set; }

        public int Index => Parent == null ? -1 : Parent.Nodes.IndexOf(this);

        public int Level => rootOwner != null ? -1 : Parent == null ? 0 : Parent.Level + 1;

        internal TreeListView TreeListView => rootOwner ?? Parent?.TreeListView;

        internal bool IsRoot => rootOwner != null;

        internal string DisplayContent => content == null ? null : Regex.Replace(content, "<[^>]*>", "");

        public bool Selected
        {
            get { return selected; }
            set
            {
                TreeListView tree = TreeListView;
                if (tree == null) selected = value;
                else if (value) tree.SelectNode(this, false);
                else tree.DeselectNode(this);
            }
        }

        public bool IsEditing => TreeListView?.EditingNode == this;

        public Rectangle Bounds => TreeListView?.GetNodeBounds(this) ?? Rectangle.Empty;

        public int Top => Bounds.Top;

        public void Expand()
        {
            TreeListView tree = TreeListView;
            if (tree == null) expanded = true;
            else tree.SetExpanded(this, true);
        }

        public void Remove()
        {
            Parent?.Nodes.Remove(this);
        }

        public void BeginEdit()
        {
            TreeListView?.BeginEdit(this);
        }

        internal void Changed()
        {
            TreeListView?.OnContentChanged();
        }
    }

    /// <summary>A cell of a node, one per column.</summary>
    public class TreeListViewSubItem : ObjectBase
    {
        private string text;
        private Image image;

        public TreeListViewSubItem() { }

        public TreeListViewSubItem(string text) { this.text = text; }

        public string Text
        {
            get { return text; }
            set { text = value; Parent?.Changed(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Parent?.Changed(); }
        }

        public object Value { get; set; }

        public TreeListViewNode Parent { get; internal set; }

        public int Index => Parent == null ? -1 : Parent.SubItems.IndexOf(this);

        public Rectangle Bounds => CellLayout().Cell;

        public RectangleF TextRect => CellLayout().Text;

        public SizeF TextSize
        {
            get
            {
                TreeListView tree = Parent?.TreeListView;
                if (tree == null || string.IsNullOrEmpty(text)) return SizeF.Empty;
                return TextRenderer.MeasureText(text, tree.ItemFont);
            }
        }

        private TreeListView.CellRects CellLayout()
        {
            TreeListView tree = Parent?.TreeListView;
            return tree == null ? default(TreeListView.CellRects) : tree.GetCellRects(Parent, Index);
        }
    }

    public class TreeListViewColumn
    {
        private int width = 100;

        internal TreeListView Owner { get; set; }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Owner?.OnContentChanged(); }
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public RectangleF HeaderRect { get; set; }
        public RectangleF FooterRect { get; set; }
        public ListColumnFormatStyle FormatStyle { get; set; }
        public ColumnContentType ContentType { get; set; }
        public ContentControlVisibility ContentControlVisibility { get; set; }
        public int ContentSpacing { get; set; }
    }
}

namespace LidorSystems.IntegralUI.Lists.Collections
{
    /// <summary>
    /// Child nodes of one node. Adding a node that sits elsewhere moves it; Index, Level and
    /// Parent follow every change.
    /// </summary>
    public class TreeListViewNodeCollection : Collection<TreeListViewNode>
    {
        private readonly TreeListViewNode owner;

        internal TreeListViewNodeCollection(TreeListViewNode owner) { this.owner = owner; }

        /// <summary>Appends the node and returns its position.</summary>
        public new int Add(TreeListViewNode node)
        {
            base.Add(node);
            return IndexOf(node);
        }

        /// <summary>An index past the end appends.</summary>
        public new void Insert(int index, TreeListViewNode node)
        {
            base.Insert(Math.Max(0, Math.Min(index, Count)), node);
        }

        protected override void InsertItem(int index, TreeListViewNode node)
        {
            if (node.Parent != null)
            {
                int old = node.Index;
                node.Parent.Nodes.RemoveAt(old);
                if (node.Parent == owner && old < index) index--;
            }
            base.InsertItem(Math.Min(index, Count), node);
            node.Parent = owner;
            owner.TreeListView?.OnNodeAdded(node);
        }

        protected override void SetItem(int index, TreeListViewNode node)
        {
            RemoveAt(index);
            Insert(index, node);
        }

        protected override void RemoveItem(int index)
        {
            TreeListViewNode node = this[index];
            TreeListView tree = owner.TreeListView;
            tree?.OnNodeRemoving(node);
            base.RemoveItem(index);
            node.Parent = null;
            tree?.OnNodeRemoved(node);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveAt(Count - 1);
        }
    }

    public class TreeListViewSubItemCollection : Collection<TreeListViewSubItem>
    {
        private readonly TreeListViewNode owner;

        internal TreeListViewSubItemCollection(TreeListViewNode owner) { this.owner = owner; }

        protected override void InsertItem(int index, TreeListViewSubItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.Changed();
        }

        protected override void SetItem(int index, TreeListViewSubItem item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = owner;
            owner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            owner.Changed();
        }

        protected override void ClearItems()
        {
            foreach (TreeListViewSubItem item in this) item.Parent = null;
            base.ClearItems();
            owner.Changed();
        }
    }

    public class TreeListViewColumnCollection : Collection<TreeListViewColumn>
    {
        private readonly TreeListView owner;

        internal TreeListViewColumnCollection(TreeListView owner) { this.owner = owner; }

        public void AddRange(object[] columns)
        {
            foreach (object column in columns) Add((TreeListViewColumn)column);
        }

        protected override void InsertItem(int index, TreeListViewColumn column)
        {
            base.InsertItem(index, column);
            column.Owner = owner;
            owner.OnContentChanged();
        }

        protected override void SetItem(int index, TreeListViewColumn column)
        {
            base.SetItem(index, column);
            column.Owner = owner;
            owner.OnContentChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.OnContentChanged();
        }
    }

    /// <summary>The selected nodes of a tree, in tree order.</summary>
    public class TreeListViewSelectedNodeCollection
    {
        private readonly TreeListView owner;

        internal TreeListViewSelectedNodeCollection(TreeListView owner) { this.owner = owner; }

        public int Count => owner.GetSelectedNodes().Count;

        public TreeListViewNode this[int index] => owner.GetSelectedNodes()[index];

        public void Clear() { owner.ClearSelection(); }
    }
}
