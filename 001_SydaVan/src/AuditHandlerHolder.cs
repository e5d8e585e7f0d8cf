/*
 * Keeps one private field of the AuditMessageReceivedHandler type from the sort messages
 * namespace.
 */
using SydaVan.LL.SortMessages;

internal class AuditHandlerHolder
{
	private AuditMessageReceivedHandler auditHandler;
}
