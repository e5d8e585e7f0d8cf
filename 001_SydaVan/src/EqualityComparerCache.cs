using System.Collections.Generic;

internal partial class EqualityComparerCache<T0> : IEqualityComparer<object> where T0 : class
{
	/// <summary>
	/// Runs once for each closed T0, so each reference type gets its own Instance.
	/// </summary>
	static EqualityComparerCache()
	{
		EqualityComparerCache<T0>.Instance = new EqualityComparerCache<T0>();
	}

	private EqualityComparerCache()
	{
		// Holds the default comparer for T0 so lookups do not fetch it again.
		this.comparer = EqualityComparer<T0>.Default;
	}

	public static readonly EqualityComparerCache<T0> Instance;

	private readonly IEqualityComparer<T0> comparer;

	/// <summary>
	/// Both objects are compared as T0 by the default comparer; a value of another type throws
	/// InvalidCastException.
	/// </summary>
	public new bool Equals(object x, object y)
	{
		return this.comparer.Equals((T0)x, (T0)y);
	}

	public int GetHashCode(object obj)
	{
		return this.comparer.GetHashCode((T0)obj);
	}
}
