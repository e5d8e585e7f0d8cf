/// <summary>
/// Enum with the values 0, 1, 2 and 4; no member has the value 3.
/// </summary>
internal enum ExtendedMode
{
	Mode0,
	Mode1,
	Mode2,
	Mode4 = 4
}
