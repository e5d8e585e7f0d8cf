using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options
{
    /// <summary>
    /// A tray check of the defaults (DefaultOptions.Checks5 / Checks2): the total of trays it allows.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(TrayCheck))]
    public class TrayCheck : ExpandableObjectConverter
    {
        private int _trayTotal;
        public int TrayTotal { get => _trayTotal; set => _trayTotal = value; }
    }
}
