/*
 * Plain Windows Forms dialog for OnePost advertising details. A group panel holds a
 * signing-in-text check box, an advert description and date, three advert types, three advert
 * attributes and two references, with OK and Cancel buttons below.
 */
using System.Windows.Forms;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using System.ComponentModel;
using DevComponents.Editors.DateTimeAdv;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
    /// Derives from Form rather than the DotNetBar Office2007Form used by most other dialogs in
    /// this namespace, so it takes the standard window styling.
    /// </summary>
    public class fmOnePost : Form
    {
        /// <summary>
        /// Private OnePost field with storage separate from the public OnePostParams auto-property;
        /// setting OnePostParams does not fill this field.
        /// </summary>
        private OnePost OnePost;
        private IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel gpAddProperties;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSigningInText;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertDescription;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Date picker from the DotNetBar DateTimeAdv editors, the only input here besides the
        /// check box that is not a text box.
        /// </summary>
        private DateTimeInput dtAdvertDate;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertAttribute3;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertAttribute2;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertAttribute1;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertType3;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertType2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAdvertType1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCustomerRef;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX tbYourRef;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        /// <summary>
        /// Set the mail house derails - this will open the OnePostMailingHouse inptut screen
        /// OnePost item must be supplied first
        /// </summary>
        public OnePost OnePostParams { get; set; }
    }
}
