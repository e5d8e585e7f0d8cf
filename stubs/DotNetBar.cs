// Stand-in for DevComponents DotNetBar (a commercial control suite that is not served): thin
// types on the matching WinForms bases, with only the members this code calls.
using System;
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
        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
    }
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput() { DecimalPlaces = 2; }
        public new double Value { get { return (double)base.Value; } set { base.Value = (decimal)value; } }
        public new double MaxValue { get { return (double)Maximum; } set { Maximum = (decimal)value; } }
    }
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker { }
}

namespace DevComponents.AdvTree
{
    public class AdvTree : Control { }
    public class Node { }
    public class Cell { }
    public class ColumnHeader { }
    public class NodeConnector { }
}
