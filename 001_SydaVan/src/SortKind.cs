/// <summary>
/// Three-member enum numbered 0, 1 and 2, so its default is First.
/// </summary>
internal enum SortKind
{
	First,
	Second,
	Third
}
