/// <summary>
/// CheapestSort is a property over the public SortScope field, so both read and write one value;
/// Count, Limit and Label are plain fields.
/// </summary>
internal class CheapestSortSettings
{
	public CheapestSortSettings.MCheapestSorts CheapestSort
	{
		get
		{
			return this.SortScope;
		}
		set
		{
			this.SortScope = value;
		}
	}

	private string identifier;

	public CheapestSortSettings.MCheapestSorts SortScope;

	public int Count;

	public int Limit;

	public string Label;

	internal enum MCheapestSorts
	{
		National,
		Zonal,
		Split
	}
}
