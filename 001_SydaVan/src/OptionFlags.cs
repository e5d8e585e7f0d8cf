/*
 * The low three bits, covered by Mask 7, hold a value from 0 to 6; the values 16 to 512 are
 * single-bit flags.
 */
using System;

[Flags]
internal enum OptionFlags
{
	Mask = 7,
	None = 0,
	Option1 = 1,
	Option2,
	Option3,
	Option4 = 4,
	Option5,
	Option6 = 6,
	Flag16 = 16,
	Flag32 = 32,
	Flag64 = 64,
	Flag128 = 128,
	Flag256 = 256,
	Flag512 = 512
}
