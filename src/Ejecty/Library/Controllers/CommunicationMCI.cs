using System;
using System.Runtime.InteropServices;

namespace Ejecty.Library.Controllers
{
	public class CommunicationMCI : DriveOperations
	{
		private static class NativeMethods
		{
			[DllImport("winmm.dll", CharSet = CharSet.Unicode)]
			public static extern int mciSendString(
				string lpstrCommand,
				string lpstrReturnString,
				int uReturnLength,
				IntPtr hwndCallback);
		}

		#region Constructors

		public CommunicationMCI()
		{
		}

		#endregion

		#region Private members

		/// <summary>
		/// Returns the MCI error code, where zero means success; no reply string is requested.
		/// </summary>
		private int Perform(string request, params object[] args)
		{
			return NativeMethods.mciSendString(string.Format(request, args), null, 0, IntPtr.Zero);
		}

		#endregion

		#region Public members

		public bool Eject(char drive)
		{
			string							alias			= LetterManagement.PrepareLetter(drive);

			// The drive is opened as a CD audio device under the alias drive plus PrepareLetter's
			// result; the set command must use that same alias.
			if(Perform("open {0} type CDAudio alias drive{1}", LetterManagement.GetDriveLetter(drive, false), alias) != 0)
				return false;
			int								error			= Perform("set drive{0} door open", alias);

			// The alias is closed again, or the next open of it fails as a duplicate.
			Perform("close drive{0}", alias);
			return error == 0;
		}

		public bool Close(char drive)
		{
			string							alias			= LetterManagement.PrepareLetter(drive);

			if(Perform("open {0} type CDAudio alias drive{1}", LetterManagement.GetDriveLetter(drive, false), alias) != 0)
				return false;
			int								error			= Perform("set drive{0} door closed", alias);

			// The alias is closed again, or the next open of it fails as a duplicate.
			Perform("close drive{0}", alias);
			return error == 0;
		}

		#endregion
	}
}
