namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Delegate type for item reads
    /// </summary>
    /// <param name="sender">Object triggering the event</param>
    /// <param name="e">USEEventArgs arguments</param>
    public delegate void ReadEventHandler(object sender, USEEventArgs e);

    /// <summary>
    /// Delegate type for item reading
    /// </summary>
    /// <param name="sender">Object triggering the event</param>
    /// <param name="e">USEEventArgs arguments</param>
    public delegate void ReadingEventHandler(object sender, USEEventArgs e);

    /// <summary>
    /// Delegate type for status changes
    /// </summary>
    /// <param name="sender">Object triggering the event</param>
    /// <param name="e">Status text</param>
    public delegate void StatusEventHandler(object sender, string e);
}
