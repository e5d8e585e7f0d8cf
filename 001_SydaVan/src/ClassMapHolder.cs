using CsvHelper.Configuration;

internal partial class ClassMapHolder<T0> : IHasMap<T0>, IBuildableClass<T0>
{
	/// <summary>
	/// Wrapped CsvHelper class map that the fluent interfaces act on.
	/// </summary>
	private readonly ClassMap<T0> classMap;
}

/// <summary>
/// The class-level start of the fluent mapping: each Map call maps a member of the held class map
/// and hands back a builder for that member's options.
/// </summary>
internal partial class ClassMapHolder<T0>
{
	public ClassMapHolder(ClassMap<T0> classMap)
	{
		this.classMap = classMap;
	}

	public IHasMapOptions<T0, TMember> Map<TMember>(System.Linq.Expressions.Expression<System.Func<T0, TMember>> expression, bool useExistingMap = true)
	{
		return new MemberMapBuilder<T0, TMember>(this.classMap, this.classMap.Map(expression, useExistingMap));
	}

	public ClassMap<T0> Build()
	{
		return this.classMap;
	}
}
