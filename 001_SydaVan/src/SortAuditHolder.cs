/*
 * Keeps a single private field of the AuditMessageReceivedHandler type.
 */
using SydaVan.LL.SortMessages;

internal class SortAuditHolder
{
	private AuditMessageReceivedHandler auditHandler;
}
