using System;

/// <summary>
/// The shape of a delegate type for DelegateFactory: its return type (ClosureType, null for void)
/// and its parameter types.
/// </summary>
internal sealed class CoreTypeAnchor
{
    public CoreTypeAnchor(Type closureType, Type[] parameterTypes)
    {
        ClosureType = closureType;
        ParameterTypes = parameterTypes;
    }

    public Type ClosureType { get; }

    public Type[] ParameterTypes { get; }
}
