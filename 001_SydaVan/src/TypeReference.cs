using System.Text;

/// <summary>
/// A type by name, the base of the named, generic-parameter and wrapper types in ExactTypeBinder.cs. The
/// wrappers (array, generic, by-ref, pointer) override Name to add their suffix to the element's.
/// </summary>
internal abstract class TypeReference
{
    private string name;
    private AssemblyReference assemblyScope;

    protected TypeReference()
    {
    }

    protected TypeReference(string name)
    {
        this.name = name;
    }

    public virtual ProcessStage Kind
    {
        get { return ProcessStage.Named; }
    }

    public virtual bool IsArray { get { return false; } }

    public virtual bool IsGenericInstance { get { return false; } }

    public virtual bool IsByRef { get { return false; } }

    public virtual bool IsPointer { get { return false; } }

    public virtual bool IsGenericParameter { get { return false; } }

    public virtual bool IsFunctionPointer { get { return false; } }

    public virtual bool IsPinned { get { return false; } }

    public virtual string Name
    {
        get { return name; }
    }

    public virtual string QualifiedName
    {
        get { return AssemblyScope == null ? Name : Name + ", " + AssemblyScope.AssemblyName; }
    }

    public virtual AssemblyReference AssemblyScope
    {
        get { return assemblyScope; }
        set { assemblyScope = value; }
    }

    /// <summary>
    /// The generic suffix of a type name: "&lt;A,B&gt;" from the arguments' names.
    /// </summary>
    protected string FormatGenericArguments(TypeReference[] arguments)
    {
        StringBuilder builder = new StringBuilder("<");
        for (int i = 0; i < arguments.Length; i++)
        {
            if (i > 0)
                builder.Append(",");
            builder.Append(arguments[i].Name);
        }
        return builder.Append(">").ToString();
    }
}
