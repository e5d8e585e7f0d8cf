/// <summary>
/// Five static read-only strings, which can be set only by a static initializer or constructor.
/// </summary>
internal static class StringResources
{
	public static readonly string Text1;

	public static readonly string Text2;

	public static readonly string Text3;

	public static readonly string Text4;

	public static readonly string Text5;
}
