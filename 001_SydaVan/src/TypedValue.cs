/// <summary>
/// Pairs a boxed object Value with a four-valued TypedValueKind tag.
/// </summary>
internal struct TypedValue
{
	public TypedValueKind Kind;

	public object Value;
}
