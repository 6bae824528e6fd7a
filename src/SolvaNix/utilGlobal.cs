/*
 * Keeps one process-wide path string, empty until something assigns it.
 */
namespace SolvaNix
{
	public class utilGlobal
	{
		public static string StartupFibexFilePath;

		/// <summary>
		/// Runs before first access, so readers get an empty string, not null.
		/// </summary>
		static utilGlobal()
		{
			StartupFibexFilePath = "";
		}
	}
}
