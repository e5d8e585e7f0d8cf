using System.ComponentModel;
using System.Windows.Forms;
using SydaVan.LL.kbCsv;
using SydaVan.Winforms.Designer.UserControls.Properties;
using SydaVan.LL.TSBdataReader;

namespace SydaVan.Winforms.Designer.UserControls
{
    /// <summary>
    /// Same fields as CYSALINNavigator2, without the event args class.
    /// </summary>
    public class CYSALINNavigator : UserControl
    {
        private CysalinDataReader Reader;
        private DataRecord _CurrentRecord;
        /// <summary>
        /// Handler behind the Navigated event.
        /// </summary>
        private NavigatedEventHandler handlerNavigated;
        /// <summary>
        /// Set when the navigator is enabled.
        /// </summary>
        private bool NavigatorEnabled;
        private IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;

        /// <summary>
        /// This event fires on Navigate
        /// </summary>
        public event NavigatedEventHandler Navigated;

        /// <summary>
        /// The current datarecord is available from this parameter
        /// </summary>
        public DataRecord CurrentRecord => _CurrentRecord;
    }
}
