/*
 * Handlers of this type can be combined on one event and run in subscription order.
 */
namespace SydaVan.LL.SortMessages
{
    public delegate void AuditMessageReceivedHandler(object sender, CYSALINMessageEventArgs e);
}
