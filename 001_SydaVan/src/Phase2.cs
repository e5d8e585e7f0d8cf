/// <summary>
/// Two-member enum numbered from 1, so its default value 0 matches no member.
/// </summary>
internal enum Phase2
{
	First = 1,
	Second
}
