// Stand-in for the part of Boo.Lang, the Boo runtime that UnityScript compiles against, that src/
// calls. NuGet does not serve it.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
