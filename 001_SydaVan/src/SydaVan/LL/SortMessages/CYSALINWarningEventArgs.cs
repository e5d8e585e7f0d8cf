/*
 * EventArgs carrying one warning string, Str, null until assigned.
 */
using System;

namespace SydaVan.LL.SortMessages
{
    public class CYSALINWarningEventArgs : EventArgs
    {
        private string _str;
        public string Str { get => _str; set => _str = value; }
    }
}
