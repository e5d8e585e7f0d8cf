/*
 * Returns void, so raising the event yields no result from its subscribers.
 */
namespace SydaVan.LL.SortMessages
{
    public delegate void MatchStatusChangedEventHandler(object sender, CYSALINMatchStatusChangedEventArgs e);
}
