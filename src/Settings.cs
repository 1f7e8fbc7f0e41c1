/*
 * Process-wide values shared by the view models. Plain static properties, so nothing here persists
 * them.
 */
namespace Lorretra.Validator.Utils
{
	public static class Settings
	{
		public static string SessionCode { get; set; }
		public static string EmployeeName { get; set; }
		public static string ClientURL { get; set; }
		public static bool Flashlight { get; set; }
	}
}
