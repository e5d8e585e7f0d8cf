using CsvHelper.Configuration;

internal partial class MemberMapBuilder<T0, T1> : IHasMap<T0>, IBuildableClass<T0>, IHasMapOptions<T0, T1>, IHasTypeConverter<T0, T1>, IHasIndex<T0, T1>, IHasName<T0, T1>, IHasConvertUsing<T0, T1>, IHasDefault<T0, T1>, IHasConstant<T0, T1>, IHasValidate<T0, T1>, IHasTypeConverterOptions<T0, T1>, IHasIndexOptions<T0, T1>, IHasNameOptions<T0, T1>, IHasNameIndex<T0, T1>, IHasNameIndexOptions<T0, T1>, IHasDefaultOptions<T0, T1>
{
	/// <summary>
	/// The class map the member map belongs to, so chained calls can return to class-level mapping.
	/// </summary>
	private readonly ClassMap<T0> classMap;

	private readonly MemberMap<T0, T1> memberMap;
}
