/*
 * Static store of delegates keyed first by an int, then by a string, plus a shared syncRoot
 * object.
 */
using System;
using System.Collections.Generic;

internal static class DelegateRegistry
{
	private static readonly Dictionary<int, Dictionary<string, Delegate>> delegates;

	private static object syncRoot;
}
