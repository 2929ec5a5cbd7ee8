namespace Ejecty.Library
{
	/// <summary>
	/// Turns drive characters into the texts used in paths, names and menus.
	/// </summary>
	public static class LetterManagement
	{
		/// <summary>
		/// Gives the root of a drive, "D:\", or with no backslash "D:".
		/// </summary>
		public static string GetDriveLetter(char drive, bool backslash = true)
		{
			return PrepareLetter(drive)+(backslash ? ":\\" : ":");
		}

		/// <summary>
		/// Gives the drive letter alone, upper case, e.g. "D".
		/// </summary>
		public static string PrepareLetter(char drive)
		{
			return char.ToUpperInvariant(drive).ToString();
		}
	}
}
