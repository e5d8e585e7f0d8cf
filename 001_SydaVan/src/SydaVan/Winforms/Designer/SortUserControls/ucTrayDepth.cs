/*
 * Lets the user choose between on-parade and side-on tray placement, with a text box for the
 * side-on depth; SelectedDepth turns that choice into a number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucTrayDepth : UserControl
    {
        public delegate void ParadeChangedEvent();
        public event ParadeChangedEvent ParadeChanged;

        private int trayDepth;
        private int trayHeight;
        private int wiggleRoom;
        private int paradeDepth;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX tbxTrayDepth;
        private RadioButton rbOnParade;
        private RadioButton rbSideOn;

        public bool OnParade
        {
            get { return rbOnParade.Checked; }
            set
            {
                // Checks the matching radio button; the setter itself does not uncheck the other
                // one.
                if (value)
                {
                    rbOnParade.Checked = true;
                }
                else
                {
                    rbSideOn.Checked = true;
                }
            }
        }

        /// <summary>
        /// The value is ignored; assigning any format only clears both buttons' back colours.
        /// </summary>
        public PieceFormat PieceFormat { set { ClearFillColours(); } }

        public int WiggleRoom { set { wiggleRoom = value; } }

        public int SelectedDepth
        {
            get
            {
               // On parade gives 10 whatever the box holds; side-on parses the box, so text "12"
               // gives 12 and empty or non-numeric text throws FormatException.
               return rbOnParade.Checked ? 10 : Convert.ToInt32(tbxTrayDepth.Text);
            }
        }

        public int TrayDepth
        {
            set
            {
                trayDepth = value;
                // Also writes the text box, so a side-on SelectedDepth returns this value until
                // the user edits it.
                tbxTrayDepth.Text = value.ToString();
            }
        }
        public int TrayHeight { set { trayHeight = value; } }

        private void ClearFillColours()
        {
            rbOnParade.BackColor = Color.Empty;
            rbSideOn.BackColor = Color.Empty;
        }
    }
}
