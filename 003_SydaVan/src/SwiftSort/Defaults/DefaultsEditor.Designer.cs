using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.SwiftSort.Defaults
{
  public partial class DefaultsEditor
  {
    public DefaultsEditor()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The grid edits a copy of SelectedObject: OK hands the copy back in SelectedObject,
    /// Cancel leaves SelectedObject as it was.
    /// </summary>
    protected override void OnLoad(System.EventArgs e)
    {
      base.OnLoad(e);
      Text = FormCaption;
      advPropertyGrid1.SelectedObject = SelectedObject == null ? null : Copy(SelectedObject);
    }

    private static object Copy(object source)
    {
      var serializer = new XmlSerializer(source.GetType());
      using (var buffer = new MemoryStream())
      {
        serializer.Serialize(buffer, source);
        buffer.Position = 0;
        return serializer.Deserialize(buffer);
      }
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      groupPanel1 = new GroupPanel();
      groupPanel2 = new GroupPanel();
      advPropertyGrid1 = new AdvPropertyGrid();
      buttonX1 = new ButtonX();
      buttonX2 = new ButtonX();
      advPropertyGrid1.Dock = DockStyle.Fill;
      groupPanel1.Dock = DockStyle.Fill;
      groupPanel1.Controls.Add(advPropertyGrid1);
      buttonX1.Text = "OK";
      buttonX1.DialogResult = DialogResult.OK;
      buttonX1.SetBounds(300, 8, 80, 26);
      buttonX1.Click += (s, e) => SelectedObject = advPropertyGrid1.SelectedObject;
      buttonX2.Text = "Cancel";
      buttonX2.DialogResult = DialogResult.Cancel;
      buttonX2.SetBounds(390, 8, 80, 26);
      groupPanel2.Dock = DockStyle.Bottom;
      groupPanel2.Height = 42;
      groupPanel2.Controls.Add(buttonX1);
      groupPanel2.Controls.Add(buttonX2);
      ClientSize = new System.Drawing.Size(480, 520);
      Controls.Add(groupPanel1);
      Controls.Add(groupPanel2);
      AcceptButton = buttonX1;
      CancelButton = buttonX2;
      StartPosition = FormStartPosition.CenterParent;
      Name = "DefaultsEditor";
    }
  }
}
