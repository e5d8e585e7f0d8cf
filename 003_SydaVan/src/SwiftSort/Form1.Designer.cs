using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.SwiftSort
{
	public partial class Form1
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			mainToolStrip = new ToolStrip();
			newToolStripButton = new ToolStripButton("New");
			openToolStripButton = new ToolStripButton("Open");
			saveToolStripButton = new ToolStripButton("Save");
			runToolStripButton = new ToolStripButton("Run");
			toolStripSeparator1 = new ToolStripSeparator();
			optionsToolStripButton = new ToolStripButton("Options");
			usersToolStripButton = new ToolStripButton("Users");
			licenceToolStripButton = new ToolStripButton("Licence");
			updateToolStripButton = new ToolStripButton("Update");
			toolStripSeparator2 = new ToolStripSeparator();
			helpToolStripButton = new ToolStripButton("Help");
			aboutToolStripButton = new ToolStripButton("About");
			toolStripSeparator3 = new ToolStripSeparator();
			exitToolStripButton = new ToolStripButton("Exit");
			tabControl = new SuperTabControl();
			addressesTab = new SuperTabItem();
			addressesTabPanel = new SuperTabControlPanel();
			bagInfoTab = new SuperTabItem();
			bagInfoTabPanel = new SuperTabControlPanel();
			sortationTab = new SuperTabItem();
			sortationTabPanel = new SuperTabControlPanel();
			userDefinedTab = new SuperTabItem();
			userDefinedTabPanel = new SuperTabControlPanel();
			exampleTab = new SuperTabItem();
			exampleTabPanel = new SuperTabControlPanel();
			mainBar = new Bar();
			statusLabelItem = new LabelItem();
			versionLabelItem = new LabelItem();
			automaticUpdater = new wyDay.Controls.AutomaticUpdater();
			SuspendLayout();

			mainToolStrip.Items.AddRange(new ToolStripItem[] {
				newToolStripButton, openToolStripButton, saveToolStripButton, runToolStripButton, toolStripSeparator1,
				optionsToolStripButton, usersToolStripButton, licenceToolStripButton, updateToolStripButton, toolStripSeparator2,
				helpToolStripButton, aboutToolStripButton, toolStripSeparator3, exitToolStripButton });
			mainToolStrip.Dock = DockStyle.Top;

			AddTab(addressesTab, addressesTabPanel, "Addresses");
			AddTab(bagInfoTab, bagInfoTabPanel, "Bag info");
			AddTab(sortationTab, sortationTabPanel, "Sortation");
			AddTab(userDefinedTab, userDefinedTabPanel, "User defined");
			AddTab(exampleTab, exampleTabPanel, "Example");
			tabControl.Dock = DockStyle.Fill;

			statusLabelItem.Text = "Ready";
			versionLabelItem.Text = Application.ProductVersion;
			versionLabelItem.Alignment = ToolStripItemAlignment.Right;
			mainBar.Items.AddRange(new ToolStripItem[] { statusLabelItem, versionLabelItem });
			mainBar.Dock = DockStyle.Bottom;

			ClientSize = new System.Drawing.Size(1000, 700);
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(tabControl);
			Controls.Add(mainToolStrip);
			Controls.Add(mainBar);
			Name = "Form1";
			ResumeLayout(false);
			PerformLayout();
		}

		private void AddTab(SuperTabItem tab, SuperTabControlPanel panel, string text)
		{
			tab.Text = text;
			panel.Dock = DockStyle.Fill;
			tab.Controls.Add(panel);
			tabControl.TabPages.Add(tab);
		}
	}
}
