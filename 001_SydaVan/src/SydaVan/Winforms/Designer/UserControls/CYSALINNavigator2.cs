using System;
using System.ComponentModel;
using System.Windows.Forms;
using SydaVan.IO.Columns;
using SydaVan.LL.kbCsv;
using SydaVan.Winforms.Designer.UserControls.Properties;
using SydaVan.LL.TSBdataReader;
using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.UserControls
{
    /// <summary>
    /// Record navigator bound to a CysalinDataReader, with four buttons and a record number box.
    /// </summary>
    public partial class CYSALINNavigator2 : UserControl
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

        /// <summary>
        /// The reader navigated; setting it shows its first record.
        /// </summary>
        public CysalinDataReader DataReader
        {
            get => Reader;
            set
            {
                Reader = value;
                NavigatorEnabled = value != null;
                if (NavigatorEnabled) GoTo(1);
            }
        }

        /// <summary>
        /// Goes to the given record (counted from 1); stays put when there is none.
        /// </summary>
        public void GoTo(long recordNumber)
        {
            if (NavigatorEnabled && recordNumber > 0 && recordNumber <= int.MaxValue) Moved(Reader.GoTo((int)recordNumber));
        }

        private void MoveLast()
        {
            if (!NavigatorEnabled) return;
            bool moved = false;
            while (Reader.Next()) moved = true;
            Moved(moved);
        }

        /// <summary>
        /// Shows the reader's record and raises Navigated with it.
        /// </summary>
        private void Moved(bool moved)
        {
            if (!moved) return;
            _CurrentRecord = Reader.Current;
            textBoxX1.Text = Reader.CurrentRecordNumber.ToString();
            Navigated?.Invoke(this, new CYSALINNavigatedEventArgs { Row = _CurrentRecord, CurrentRecordNumber = Reader.CurrentRecordNumber });
        }

        private void textBoxX1_KeyDown(object sender, KeyEventArgs e)
        {
            long recordNumber;
            if (e.KeyCode == Keys.Enter && long.TryParse(textBoxX1.Text, out recordNumber)) GoTo(recordNumber);
        }
    }

    /// <summary>
    /// This structure is used to pass the DataRecord object from the calling
    /// method to the main screen during a Navigated event.
    /// </summary>
    public class CYSALINNavigatedEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as long so the record number can go beyond the int range.
        /// </summary>
        private long _CurrentRecordNumber;
        private DataRecord row;

        /// <summary>
        /// The data record object (should be assigned after event is fired)
        /// </summary>
        public DataRecord Row
        {
            // The handler fills this once the event has fired, so it can be null before that.
            get => row;
            set => row = value;
        }

        /// <summary>
        /// Current record number
        /// </summary>
        public long CurrentRecordNumber
        {
            get => _CurrentRecordNumber;
            set => _CurrentRecordNumber = value;
        }
    }
}
