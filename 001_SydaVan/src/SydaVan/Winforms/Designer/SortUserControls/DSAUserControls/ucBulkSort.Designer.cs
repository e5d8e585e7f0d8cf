using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucBulkSort
    {
        private void InitializeComponent()
        {
            advTree1 = new DevComponents.AdvTree.AdvTree { Name = "advTree1", Dock = DockStyle.Fill };
            labelX1 = new LabelX { Text = TreeHint, Dock = DockStyle.Top, Height = 36 };
            Controls.Add(advTree1);
            Controls.Add(labelX1);
            Size = new System.Drawing.Size(400, 480);
            advTree1.NodeClick += advTree1_NodeClick;
        }
    }
}
