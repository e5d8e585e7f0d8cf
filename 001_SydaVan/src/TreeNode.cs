/// <summary>
/// Decoding tree node: a leaf holds Symbol, and inner nodes follow Zero or One.
/// </summary>
internal sealed class TreeNode
{
    internal bool IsLeaf;
    internal ushort Symbol;
    internal TreeNode Zero;
    internal TreeNode One;
}
