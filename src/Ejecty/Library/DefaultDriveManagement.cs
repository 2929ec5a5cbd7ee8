using System;
using System.Windows.Forms;
using Ejecty.Properties;

namespace Ejecty.Library
{
	/// <summary>
	/// The default drive, kept in Settings.DefaultDrive; '\0' means none is set.
	/// </summary>
	public static class DefaultDriveManagement
	{
		/// <summary>
		/// Raised whenever the default drive is set or cleared.
		/// </summary>
		public static event EventHandler DefaultDriveChanged;

		public static bool IsSetted()
		{
			return Settings.Default.DefaultDrive != '\0';
		}

		/// <summary>
		/// Saves the drive as the default ('\0' clears it), after validating it when asked.
		/// </summary>
		public static void SetDrive(IWin32Window owner, char drive, bool validate)
		{
			if(validate && !DriveStates.DriveValidationProcess(drive, owner, true))
				return;

			Settings.Default.DefaultDrive	= drive;
			Settings.Default.Save();

			if(DefaultDriveChanged != null)
				DefaultDriveChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// Clears a saved default drive that is no longer listed; returns true when it did.
		/// </summary>
		public static bool Prepare(IWin32Window owner)
		{
			if(!IsSetted() || Program.DriveInformation.Drives.Contains(Settings.Default.DefaultDrive))
				return false;

			SetDrive(owner, '\0', false);
			return true;
		}
	}
}
