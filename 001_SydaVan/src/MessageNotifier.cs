/*
 * Declares a callback that receives message text with an open SQLite connection, and an event of
 * that type.
 */
using System.Data.SQLite;

internal class MessageNotifier
{
	internal delegate void MessageHandler(string msg, SQLiteConnection conn);

	private string m_message;

	internal string[] Entries;

	internal string[] Labels;

	internal event MessageNotifier.MessageHandler MessageReceived;
}
