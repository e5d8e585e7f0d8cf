using System.Windows.Forms;
using SydaVan.SwiftSort;
using Xunit;

namespace SydaVan.Tests
{
  public class ProgramTests
  {
    [Fact]
    public void MainFormOpensWithTheProgramTitleAndCloses()
    {
      using (var form = new Form1())
      {
        form.Show();
        Application.DoEvents();
        Assert.Equal("SwiftSort", form.Text);
        Assert.True(form.Visible);
        form.Close();
        Assert.False(form.Visible);
      }
    }

    [Fact]
    public void SecondCopyIsRefusedWhenTheSingletonSwitchIsOn()
    {
      // Settings.ini beside the program ships with Singleton=1.
      Assert.True(Form1.OnlyInstance());
      Assert.False(Form1.OnlyInstance());
    }
  }
}
