// Stand-in for the part of UnityScript.Lang, the UnityScript runtime, that src/ calls. NuGet does
// not serve it.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array) => array.Length;
	}
}
