// Stand-in for DevComponents DotNetBar (a commercial control suite that is not served): thin
// types on the matching WinForms bases, with only the members this code calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form { }
    public class ButtonX : Button { }
    public class LabelX : Label { }
    public class PanelEx : Panel { }
    public class ExpandableSplitter : Splitter { }
    public class Wizard : Panel { }
    public class WizardPage : Panel { }
    public class ElementStyle { }
    public class StyleManager : Component { }
    public class Bar : ToolStrip { }
    public class SuperTabControl : TabControl { }
    public class SuperTabControlPanel : Panel { }
    public class SuperTabItem : TabPage { }
    public class ButtonItem : ToolStripButton { }
    public class LabelItem : ToolStripLabel { }
    public class Command : Component { }
    public class SuperTooltip : ToolTip { }
    public class ControlContainerItem : ToolStripControlHost
    {
        public ControlContainerItem() : base(new Panel()) { }
    }
    public class AdvPropertyGrid : PropertyGrid { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox { }
    public class TextBoxX : TextBox { }
    public class GroupPanel : Panel { }
    public class ComboBoxEx : ComboBox { }
    public class ListViewEx : ListView { }
    public class DataGridViewX : DataGridView { }
    public class WarningBox : Panel { }
    public class CircularProgress : ProgressBar { }
    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn { }
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn { }
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn { }
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn { }
    public class DataGridViewDateTimeInputColumn : DataGridViewTextBoxColumn { }
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn { }
}

namespace DevComponents.DotNetBar.Keyboard
{
    public class TouchKeyboard : Component { }
}

namespace DevComponents.Editors
{
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }
        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
    }
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput() { DecimalPlaces = 2; Maximum = int.MaxValue; }
        public new double Value { get { return (double)base.Value; } set { base.Value = (decimal)value; } }
        public double MaxValue { get { return (double)Maximum; } set { Maximum = (decimal)value; } }
    }
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Takes any date: one outside the picker's range is held at its nearest end.</summary>
    public class DateTimeInput : DateTimePicker
    {
        public new DateTime Value
        {
            get { return base.Value; }
            set { base.Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value; }
        }
    }
}

namespace DevComponents.AdvTree
{
    /// <summary>A tree of <see cref="Node"/>s shown by a TreeView; NodeClick is raised when the
    /// user clicks a node.</summary>
    public class AdvTree : TreeView
    {
        public AdvTree() { Nodes = new NodeCollection(base.Nodes); }
        public new NodeCollection Nodes { get; }
        public event EventHandler<NodeEventArgs> NodeClick;
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            PerformNodeClick(e.Node.Tag as Node);
        }
        /// <summary>Clicks a node from code, as Button.PerformClick does.</summary>
        public void PerformNodeClick(Node node)
        {
            if (node != null) NodeClick?.Invoke(this, new NodeEventArgs(node));
        }
    }
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(Node node) { Node = node; }
        public Node Node { get; }
    }
    /// <summary>Nodes of a tree or of a parent node; each stands as a TreeNode in the view.</summary>
    public class NodeCollection : System.Collections.ObjectModel.Collection<Node>
    {
        private readonly TreeNodeCollection view;
        public NodeCollection(TreeNodeCollection view) { this.view = view; }
        protected override void InsertItem(int index, Node item) { base.InsertItem(index, item); view.Insert(index, item.View); }
        protected override void RemoveItem(int index) { view.RemoveAt(index); base.RemoveItem(index); }
        protected override void ClearItems() { view.Clear(); base.ClearItems(); }
    }
    /// <summary>A tree node: Text is its heading, Cells the values of the further columns.</summary>
    public class Node
    {
        public Node() { View = new System.Windows.Forms.TreeNode { Tag = this }; Nodes = new NodeCollection(View.Nodes); }
        public Node(string text) : this() { Text = text; }
        /// <summary>The TreeNode that shows this node.</summary>
        public System.Windows.Forms.TreeNode View { get; }
        public string Text { get { return View.Text; } set { View.Text = value; } }
        public object Tag { get; set; }
        public NodeCollection Nodes { get; }
        /// <summary>
        /// This stub starts Cells empty and uses it only for the further columns. In AdvTree, a
        /// node's Cells always holds at least its default cell, the one carrying Text, so further
        /// columns start at index 1 there.
        /// </summary>
        public List<Cell> Cells { get; } = new List<Cell>();
        public void Expand() { View.Expand(); }
    }
    public class Cell
    {
        public Cell() { }
        public Cell(string text) { Text = text; }
        public string Text { get; set; }
    }
    public class ColumnHeader { }
    public class NodeConnector { }
}
