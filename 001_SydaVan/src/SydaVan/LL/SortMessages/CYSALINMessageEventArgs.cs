/*
 * EventArgs carrying one string, Str, which stays null until assigned.
 */
using System;

namespace SydaVan.LL.SortMessages
{
    public class CYSALINMessageEventArgs : EventArgs
    {
        private string _str;
        public string Str { get => _str; set => _str = value; }
    }
}
