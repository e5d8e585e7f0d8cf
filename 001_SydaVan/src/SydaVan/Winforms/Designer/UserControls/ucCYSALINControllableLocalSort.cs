using System;

namespace SydaVan.Winforms.Designer.UserControls
{
    /// <summary>
    /// Delegate type for Navigation
    /// </summary>
    /// <param name="sender">Object triggering the event</param>
    /// <param name="e">CYSALINNavigatedEventArgs arguments</param>
    public delegate void NavigatedEventHandler(object sender, CYSALINNavigatedEventArgs e);

    /// <summary>
    /// Delegate type for Navigation
    /// </summary>
    /// <param name="sender">Object triggering the event</param>
    /// <param name="e">CYSALINNavigatedEventArgs arguments</param>
    public delegate void Navigated2EventHandler(object sender, CYSALINNavigatedEventArgs e);
}
