// Stand-in for Boo's runtime library (Boo.Lang, not served by NuGet): only the operator the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Joins a string and an int, a float or a string as text.
		/// </summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
