using System.Windows.Forms;
using Ejecty.Forms;

namespace Ejecty.Library
{
	/// <summary>
	/// Checks on a drive before it is used.
	/// </summary>
	public static class DriveStates
	{
		/// <summary>
		/// Returns true when the drive is still present; otherwise tells the user and returns
		/// false.
		/// </summary>
		public static bool DriveValidationProcess(char drive, IWin32Window owner, bool modal)
		{
			if(DriveInformation.IsCDRomDrive(drive))
				return true;

			FormMessage.ShowMessage(Program.TextsResource.GetTextFormatted("DriveStates", "DriveNotFound", LetterManagement.GetDriveLetter(drive, false)),
				Program.TextsResource.GetText("DriveStates", "DriveNotFoundTitle"), owner, modal);
			return false;
		}
	}
}
