/// <summary>
/// Four-member enum with the values 0 through 3; its default is First.
/// </summary>
internal enum TypedValueKind
{
	First,
	Second,
	Third,
	Fourth
}
