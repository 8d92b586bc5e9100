// Replacement for the two members of the Boo runtime (Boo.Lang.Runtime.RuntimeServices) that the scripts
// converted from UnityScript still call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs) => lhs == null ? rhs == null : lhs.Equals(rhs);

		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
