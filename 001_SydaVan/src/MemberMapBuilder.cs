/*
 * Fluent wrapper over CsvHelper's class map for one member: it keeps the class map and the member
 * map that Map created, passes each option call to that member map, and narrows its return type to
 * an interface that limits which calls may come next. The class map is the one every builder in
 * the chain shares, so Build from any point yields the same object with all mapped members.
 */
using CsvHelper.Configuration;

internal partial class MemberMapBuilder<T0, T1> : IHasMap<T0>, IBuildableClass<T0>, IHasMapOptions<T0, T1>, IHasTypeConverter<T0, T1>, IHasIndex<T0, T1>, IHasName<T0, T1>, IHasConvertUsing<T0, T1>, IHasDefault<T0, T1>, IHasConstant<T0, T1>, IHasValidate<T0, T1>, IHasTypeConverterOptions<T0, T1>, IHasIndexOptions<T0, T1>, IHasNameOptions<T0, T1>, IHasNameIndex<T0, T1>, IHasNameIndexOptions<T0, T1>, IHasDefaultOptions<T0, T1>
{
	/// <summary>
	/// The same class map the ClassMapHolder received and passed on, so every member in the chain
	/// lands in one map.
	/// </summary>
	private readonly ClassMap<T0> classMap;

	/// <summary>
	/// The member map that ClassMap.Map returned; every option method changes this one object.
	/// </summary>
	private readonly MemberMap<T0, T1> memberMap;
}

/// <summary>
/// Each option is set on the held member map and the builder returns itself, so the chain can go
/// on with this member or, through Map, with another member of the same class map.
/// </summary>
internal partial class MemberMapBuilder<T0, T1> : IHasOptional<T0, T1>, IHasOptionalOptions<T0, T1>
{
	public MemberMapBuilder(ClassMap<T0> classMap, MemberMap<T0, T1> memberMap)
	{
		this.classMap = classMap;
		this.memberMap = memberMap;
	}

	/// <summary>
	/// useExistingMap goes straight to ClassMap.Map, so the choice between reusing an existing
	/// member map and adding a new one is left to CsvHelper.
	/// </summary>
	public IHasMapOptions<T0, TMember> Map<TMember>(System.Linq.Expressions.Expression<System.Func<T0, TMember>> expression, bool useExistingMap = true)
	{
		return new MemberMapBuilder<T0, TMember>(this.classMap, this.classMap.Map(expression, useExistingMap));
	}

	/// <summary>
	/// Returns the held class map itself, not a copy, so later Map calls on any builder still
	/// change it.
	/// </summary>
	public ClassMap<T0> Build()
	{
		return this.classMap;
	}

	public IHasOptionalOptions<T0, T1> Optional()
	{
		this.memberMap.Optional();
		return this;
	}

	public IHasTypeConverterOptions<T0, T1> TypeConverter(CsvHelper.TypeConversion.ITypeConverter typeConverter)
	{
		this.memberMap.TypeConverter(typeConverter);
		return this;
	}

	public IHasTypeConverterOptions<T0, T1> TypeConverter<TConverter>() where TConverter : CsvHelper.TypeConversion.ITypeConverter
	{
		this.memberMap.TypeConverter<TConverter>();
		return this;
	}

	/// <summary>
	/// The default indexEnd of -1 is handed to CsvHelper unchanged.
	/// </summary>
	public IHasIndexOptions<T0, T1> Index(int index, int indexEnd = -1)
	{
		this.memberMap.Index(index, indexEnd);
		return this;
	}

	public IHasNameOptions<T0, T1> Name(params string[] names)
	{
		this.memberMap.Name(names);
		return this;
	}

	public IHasNameIndexOptions<T0, T1> NameIndex(int index)
	{
		this.memberMap.NameIndex(index);
		return this;
	}

	/// <summary>
	/// ConvertUsing, Constant and Validate return only IHasMap, so the next call starts from the
	/// class-level map rather than this member's options.
	/// </summary>
	public IHasMap<T0> ConvertUsing(System.Func<CsvHelper.IReaderRow, T1> convertExpression)
	{
		this.memberMap.ConvertUsing(convertExpression);
		return this;
	}

	public IHasMap<T0> ConvertUsing(System.Func<T0, string> convertExpression)
	{
		this.memberMap.ConvertUsing(convertExpression);
		return this;
	}

	public IHasDefaultOptions<T0, T1> Default(T1 defaultValue)
	{
		this.memberMap.Default(defaultValue);
		return this;
	}

	/// <summary>
	/// This overload passes the default as text rather than as a T1 value.
	/// </summary>
	public IHasDefaultOptions<T0, T1> Default(string defaultValue)
	{
		this.memberMap.Default(defaultValue);
		return this;
	}

	public IHasMap<T0> Constant(T1 value)
	{
		this.memberMap.Constant(value);
		return this;
	}

	public IHasMap<T0> Validate(System.Func<string, bool> validateExpression)
	{
		this.memberMap.Validate(validateExpression);
		return this;
	}
}
