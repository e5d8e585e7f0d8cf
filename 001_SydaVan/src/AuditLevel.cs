/// <summary>
/// Three-member enum whose members take the default values 0, 1 and 2.
/// </summary>
internal enum AuditLevel
{
	First,
	Second,
	Third
}
