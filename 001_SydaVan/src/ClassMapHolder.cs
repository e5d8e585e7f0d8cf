using CsvHelper.Configuration;

internal partial class ClassMapHolder<T0> : IHasMap<T0>, IBuildableClass<T0>
{
	/// <summary>
	/// Wrapped CsvHelper class map that the fluent interfaces act on.
	/// </summary>
	private readonly ClassMap<T0> classMap;
}
