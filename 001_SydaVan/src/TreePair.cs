/// <summary>
/// Literal/length and distance decoding trees, built together by BuildTrees.
/// </summary>
internal sealed class TreePair
{
    internal TreeNode LiteralTree;
    internal TreeNode DistanceTree;
}
