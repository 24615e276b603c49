// Stand-in for UnityScript's runtime helper that converted code calls for an array's length.
using System;

namespace UnityScript.Lang;

public static class Extensions
{
	public static int get_length(Array array) { return array.Length; }
}
