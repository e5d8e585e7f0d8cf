/// <summary>
/// The assembly a TypeReference comes from; its name ends the type's QualifiedName.
/// </summary>
internal sealed class AssemblyReference
{
    public AssemblyReference(string assemblyName)
    {
        AssemblyName = assemblyName;
    }

    public string AssemblyName { get; }
}
