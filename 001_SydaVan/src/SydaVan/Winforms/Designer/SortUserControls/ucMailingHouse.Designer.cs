using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucMailingHouse
    {
        public ucMailingHouse()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            mailingReferenceBox = new TextBoxX { Name = "mailingReferenceBox" };
            previewDirectoryBox = new TextBoxX();
            labelsFilenameBox = new TextBoxX();
            mailOnOrAfterCheckBox = new CheckBoxX { Text = "Mail on or after" };
            lblMailDate = new LabelX();
            DesignerLayout.Stack(this, "Mailing reference", mailingReferenceBox, "Directory", previewDirectoryBox, "Labels file", labelsFilenameBox, mailOnOrAfterCheckBox, lblMailDate);
        }
    }
}
