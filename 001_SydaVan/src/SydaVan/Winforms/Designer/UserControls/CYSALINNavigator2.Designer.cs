using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.UserControls
{
    partial class CYSALINNavigator2
    {
        public CYSALINNavigator2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            buttonX1 = new ButtonX { Name = "buttonX1", Text = "|<", Bounds = new System.Drawing.Rectangle(0, 0, 30, 23) };
            buttonX2 = new ButtonX { Name = "buttonX2", Text = "<", Bounds = new System.Drawing.Rectangle(32, 0, 30, 23) };
            textBoxX1 = new TextBoxX { Name = "textBoxX1", Bounds = new System.Drawing.Rectangle(64, 1, 70, 23) };
            buttonX3 = new ButtonX { Name = "buttonX3", Text = ">", Bounds = new System.Drawing.Rectangle(136, 0, 30, 23) };
            buttonX4 = new ButtonX { Name = "buttonX4", Text = ">|", Bounds = new System.Drawing.Rectangle(168, 0, 30, 23) };
            Controls.AddRange(new Control[] { buttonX1, buttonX2, textBoxX1, buttonX3, buttonX4 });
            Size = new System.Drawing.Size(200, 24);
            buttonX1.Click += (s, e) => GoTo(1);
            buttonX2.Click += (s, e) => { if (NavigatorEnabled) Moved(Reader.Previous()); };
            buttonX3.Click += (s, e) => { if (NavigatorEnabled) Moved(Reader.Next()); };
            buttonX4.Click += (s, e) => MoveLast();
            textBoxX1.KeyDown += textBoxX1_KeyDown;
        }
    }
}
