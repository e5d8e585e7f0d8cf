/// <summary>
/// Three-member enum with the implicit values 0, 1 and 2.
/// </summary>
internal enum ResultKind
{
	First,
	Second,
	Third
}
