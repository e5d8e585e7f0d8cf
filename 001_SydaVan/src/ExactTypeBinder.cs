/*
 * Picks fields, methods and properties only by exact type equality, and builds type references
 * that take their name from an element type. ExactTypeBinder walks each candidate array in order
 * and returns the first member whose types match exactly. It can also close generic method
 * definitions with stored type arguments and filter methods on a stored return type. The array,
 * generic-instance, by-ref and pointer wrappers take their name and assembly scope from their
 * element and append a suffix. Nested wrappers therefore compose names from the innermost element
 * outward.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text;

internal sealed class ExactTypeBinder : Binder
{
    /// <summary>
    /// Return type a method must have to be chosen by SelectMethod; null means any return type is
    /// accepted.
    /// </summary>
    private Type returnType;
    private Type[] genericArguments;
    /// <summary>
    /// When true, the only candidates are generic method definitions with as many type parameters
    /// as genericArguments, closed over those arguments. When false, the only candidates are
    /// non-generic methods.
    /// </summary>
    private bool isGenericBinding;

    public ExactTypeBinder()
    {
    }

    public ExactTypeBinder(Type returnType)
    {
        this.returnType = returnType;
    }

    public ExactTypeBinder(Type returnType, Type[] genericArguments)
    {
        this.returnType = returnType;
        this.genericArguments = genericArguments;
        // A null or empty array leaves binding non-generic, so new ExactTypeBinder(t, new Type[0])
        // behaves like new ExactTypeBinder(t).
        isGenericBinding = genericArguments != null && genericArguments.Length != 0;
    }

    public override FieldInfo BindToField(BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture)
    {
        foreach (FieldInfo field in match)
        {
            // A null value matches any reference-type or Nullable<T> field. Otherwise the field
            // type must equal the runtime type, so an int value binds neither to a long nor to an
            // object field.
            if (value == null ? AcceptsNull(field.FieldType) : field.FieldType.Equals(value.GetType()))
                return field;
        }
        return null;
    }

    public override MethodBase BindToMethod(BindingFlags bindingAttr, MethodBase[] match, ref object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state)
    {
        // State stays null because arguments are never reordered, which is why
        // ReorderArgumentArray is empty.
        state = null;
        foreach (MethodBase method in match)
        {
            // Skips generic definitions in non-generic mode and non-generic methods in generic
            // mode.
            if (isGenericBinding != method.IsGenericMethodDefinition)
                continue;
            MethodBase candidate = method;
            if (isGenericBinding)
            {
                if (!HasMatchingGenericArity(method))
                    continue;
                try
                {
                    // MakeGenericMethod throws when an argument breaks a constraint; that
                    // candidate is skipped instead of failing the whole bind.
                    candidate = ((MethodInfo)method).MakeGenericMethod(genericArguments);
                }
                catch (Exception)
                {
                    continue;
                }
            }
            // Arguments are checked against the closed method's parameters, so a parameter
            // declared as T is compared with the supplied generic argument.
            if (ArgumentsMatch(candidate.GetParameters(), args))
                return candidate;
        }
        return null;
    }

    public override object ChangeType(object value, Type type, CultureInfo culture)
    {
        try
        {
            // Only InvalidCastException is turned into null; a FormatException or
            // OverflowException from Convert.ChangeType still reaches the caller.
            return Convert.ChangeType(value, type);
        }
        catch (InvalidCastException)
        {
            return null;
        }
    }

    public override void ReorderArgumentArray(ref object[] args, object state)
    {
    }

    public override MethodBase SelectMethod(BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers)
    {
        for (int i = 0; i < match.Length; i++)
        {
            MethodBase method = match[i];
            if (isGenericBinding != method.IsGenericMethodDefinition)
                continue;
            if (isGenericBinding && !HasMatchingGenericArity(method))
                continue;

            // Constructors are not MethodInfo, so they skip the return-type filter and match on
            // parameter types alone.
            if (method is MethodInfo)
            {
                MethodInfo methodInfo = (MethodInfo)method;
                if (isGenericBinding)
                {
                    try
                    {
                        // Reassigning method makes both the parameter check and the returned
                        // member use the closed method.
                        method = methodInfo = methodInfo.MakeGenericMethod(genericArguments);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
                if (returnType != null && !methodInfo.ReturnType.Equals(returnType))
                    continue;
            }

            if (!ParameterTypesMatch(method.GetParameters(), types))
                continue;
            return method;
        }
        return null;
    }

    public override PropertyInfo SelectProperty(BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers)
    {
        foreach (PropertyInfo property in match)
        {
            // Uses the returnType parameter, not the field; the property type and every index
            // parameter type must be equal.
            if (property.PropertyType.Equals(returnType) && ParameterTypesMatch(property.GetIndexParameters(), indexes))
                return property;
        }
        return null;
    }

    private bool HasMatchingGenericArity(MethodBase method)
    {
        return method.GetGenericArguments().Length == genericArguments.Length;
    }

    private bool ArgumentsMatch(ParameterInfo[] parameters, object[] args)
    {
        if (parameters.Length != args.Length)
            return false;
        for (int i = 0; i < parameters.Length; i++)
        {
            // Applies the BindToField rule to each argument. Counts must be equal, so optional or
            // params parameters are not filled in or expanded.
            if (args[i] == null ? !AcceptsNull(parameters[i].ParameterType) : !parameters[i].ParameterType.Equals(args[i].GetType()))
                return false;
        }
        return true;
    }

    private static bool ParameterTypesMatch(ParameterInfo[] parameters, Type[] types)
    {
        if (parameters.Length != types.Length)
            return false;
        for (int i = 0; i < parameters.Length; i++)
        {
            if (!parameters[i].ParameterType.Equals(types[i]))
                return false;
        }
        return true;
    }

    private static bool AcceptsNull(Type type)
    {
        // True for classes, interfaces and Nullable<T>, and false for other value types such as
        // int.
        return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
    }
}

internal sealed class ArrayType : TypeWrapper
{
    private int rank;
    private string rankSuffix;

    public int Rank
    {
        get { return rank; }
    }

    public override ProcessStage Kind
    {
        get { return ProcessStage.Array; }
    }

    public override bool IsArray
    {
        get { return true; }
    }

    public ArrayType(TypeReference elementType, int rank) : base(elementType)
    {
        this.rank = rank;
    }

    public override string Name
    {
        get { return string.Concat(base.Name, GetRankSuffix()); }
    }

    /// <summary>
    /// Built once and cached. A rank of n gives n-1 commas: rank 1 gives "[]", rank 2 "[,]", rank 3
    /// "[,,]", and rank 0 also gives "[]".
    /// </summary>
    private string GetRankSuffix()
    {
        if (rankSuffix == null)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("[");
            for (int i = 0; i < rank; i++)
            {
                if (i < rank - 1)
                    builder.Append(",");
            }
            builder.Append("]");
            rankSuffix = builder.ToString();
        }
        return rankSuffix;
    }
}

internal class NamedType : TypeReference
{
    public object Tag { get; set; }

    public int Ordinal { get; set; }

    public override ProcessStage Kind
    {
        get { return ProcessStage.Named; }
    }

    public override bool IsGenericParameter
    {
        get { return true; }
    }

    public NamedType(string name) : base(name)
    {
    }
}

internal sealed class GenericType : TypeWrapper
{
    private string argumentsSuffix;
    public TypeReference[] GenericArguments;

    public override ProcessStage Kind
    {
        get { return ProcessStage.Generic; }
    }

    public override bool IsGenericInstance
    {
        get { return true; }
    }

    public bool HasGenericArguments
    {
        get { return GenericArguments != null && GenericArguments.Length != 0; }
    }

    public GenericType(TypeReference elementType) : base(elementType)
    {
    }

    public override string Name
    {
        get { return string.Concat(base.Name, GetArgumentsSuffix()); }
    }

    private string GetArgumentsSuffix()
    {
        // Cached on first read, so later changes to GenericArguments do not change Name. Null or
        // empty arguments give no suffix.
        if (argumentsSuffix == null)
            argumentsSuffix = HasGenericArguments ? FormatGenericArguments(GenericArguments) : "";
        return argumentsSuffix;
    }
}

internal sealed class ByRefType : TypeWrapper
{
    public override ProcessStage Kind
    {
        get { return ProcessStage.ByRef; }
    }

    public override bool IsByRef
    {
        get { return true; }
    }

    public ByRefType(TypeReference elementType) : base(elementType)
    {
    }

    public override string Name
    {
        get { return string.Concat(base.Name, "&"); }
    }
}

internal sealed class PointerType : TypeWrapper
{
    public PointerType(TypeReference elementType) : base(elementType)
    {
    }

    public override ProcessStage Kind
    {
        get { return ProcessStage.Pointer; }
    }

    public override bool IsPointer
    {
        get { return true; }
    }

    public override string Name
    {
        get { return string.Concat(base.Name, "*"); }
    }
}

internal abstract class TypeWrapper : TypeReference
{
    public TypeReference ElementType { get; set; }

    public override string Name
    {
        get
        {
            // Null when there is no element. Nested wrappers chain names: a by-ref around a rank-2
            // array of a type named X reads "X[,]&".
            TypeReference element = ElementType;
            return element == null ? null : element.Name;
        }
    }

    public override bool IsFunctionPointer
    {
        get { return false; }
    }

    public override string QualifiedName
    {
        get
        {
            if (AssemblyScope == null)
                return Name;
            // Appends the element's assembly name after a comma, giving "Name, AssemblyName".
            return Name + ", " + AssemblyScope.AssemblyName;
        }
    }

    public override AssemblyReference AssemblyScope
    {
        get
        {
            TypeReference element = ElementType;
            return element == null ? null : element.AssemblyScope;
        }
        set
        {
            // Writes through to the element, so every wrapper around the same element shares the
            // scope. ElementType must be set before assigning.
            ElementType.AssemblyScope = value;
        }
    }

    internal TypeWrapper(TypeReference elementType)
    {
        ElementType = elementType;
    }
}

internal class GenericParameterType : TypeReference
{
    public int Position { get; set; }

    public GenericParameterType(int position)
    {
        Position = position;
    }

    public override bool IsPinned
    {
        get { return true; }
    }
}
