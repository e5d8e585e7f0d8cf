using System;

namespace SydaVan.Winforms.Designer.SortUserControls.GeneralForms
{
    /// <summary>
    /// The Mailmark posting grid: its Date is the earliest posting date that can be chosen.
    /// </summary>
    public static class MMGrid
    {
        public static DateTime Date => DateTime.Today;
    }
}
