// Stand-in for Boo's runtime helper that converted code calls to join a string and a value.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
	public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
}
