/*
 * Passing cancelledFromClientCode by ref lets each handler read and set the raiser's flag in turn.
 */
namespace SydaVan.LL.SortMessages
{
    public delegate void AnalysisStatusChangedEventHandler(object sender, CYSALINStatusChangedEventArgs e, ref bool cancelledFromClientCode);
}
