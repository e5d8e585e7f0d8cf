/// <summary>
/// Pair of integer X and Y coordinates, copied by value as a struct.
/// </summary>
internal struct GridCell
{
	public int X;

	public int Y;
}
