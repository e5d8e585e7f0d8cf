/*
 * Windows Forms splash window implementing ISplash, with a picture box, a label, a text box and a
 * message string that starts empty, plus P/Invoke imports of SendMessage and ReleaseCapture from
 * user32.dll.
 */
using System;
using System.Windows.Forms;
using SydaVan.Core.PAF.Resources;
using System.Runtime.InteropServices;
using System.Resources;
using System.ComponentModel;
namespace SydaVan.Core.PAF
{
    public partial class Splash : Form, ISplash
    {
        /// <summary>
        /// Win32 values for the non-client left-button-down message and the caption hit-test code.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        string message = "";
        IContainer components;
        PictureBox pictureBox;
        Label label;
        TextBox textBox;
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
    }
}
