using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Ejecty.Components;

namespace Ejecty.Library
{
	/// <summary>
	/// The CD/DVD drives of the machine and the tray state last known for each.
	/// </summary>
	public class DriveInformation
	{
		private static class NativeMethods
		{
			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern uint GetLogicalDrives();

			[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
			public static extern uint GetDriveType(string lpRootPathName);

			[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
			public static extern bool GetVolumeInformation(
				string lpRootPathName,
				StringBuilder lpVolumeNameBuffer,
				int nVolumeNameSize,
				out uint lpVolumeSerialNumber,
				out uint lpMaximumComponentLength,
				out uint lpFileSystemFlags,
				StringBuilder lpFileSystemNameBuffer,
				int nFileSystemNameSize);
		}

		private const uint					DRIVE_CDROM				= 5;
		private const int					MAX_PATH				= 261;

		private Dictionary<char, DriveOperationStatus> states;

		#region Events

		/// <summary>
		/// Raised by Refresh once the drive list has been read again.
		/// </summary>
		public event EventHandler Refreshed;

		/// <summary>
		/// Raised by Refresh after every Refreshed handler has run.
		/// </summary>
		public event EventHandler RefreshFinal;

		#endregion

		#region Constructors

		/// <summary>
		/// Reads the drives without raising any event.
		/// </summary>
		public DriveInformation()
		{
			states							= new Dictionary<char, DriveOperationStatus>();
			ReadDrives();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Letters of the CD/DVD drives, in alphabetical order.
		/// </summary>
		public List<char> Drives { get; private set; }

		public int Count
		{
			get { return Drives.Count; }
		}

		public char this[int index]
		{
			get { return Drives[index]; }
		}

		public bool ExistAnyDrives
		{
			get { return Drives.Count > 0; }
		}

		/// <summary>
		/// Drives holding a disc with the tray closed.
		/// </summary>
		public List<char> LoadedDrives
		{
			get { return GetDrives(DriveOperationStatus.Loaded); }
		}

		/// <summary>
		/// Empty drives: tray closed, no disc.
		/// </summary>
		public List<char> ClosedDrives
		{
			get { return GetDrives(DriveOperationStatus.Closed); }
		}

		/// <summary>
		/// Closed drives, empty or loaded.
		/// </summary>
		public List<char> ClosedLoadedDrives
		{
			get { return GetDrives(DriveOperationStatus.Closed, DriveOperationStatus.Loaded); }
		}

		public List<char> EjectedDrives
		{
			get { return GetDrives(DriveOperationStatus.Ejected); }
		}

		#endregion

		#region Public members

		/// <summary>
		/// Whether the letter names a CD/DVD drive that is present now.
		/// </summary>
		public static bool IsCDRomDrive(char drive)
		{
			return NativeMethods.GetDriveType(LetterManagement.GetDriveLetter(drive)) == DRIVE_CDROM;
		}

		/// <summary>
		/// Whether the drive holds a readable disc with its tray closed.
		/// </summary>
		public bool IsReady(char drive)
		{
			return GetLabel(drive) != null;
		}

		/// <summary>
		/// Volume label of the disc in the drive: empty for a disc with no label, null when the
		/// drive is not ready.
		/// </summary>
		public string GetLabel(char drive)
		{
			StringBuilder					volumeName		= new StringBuilder(MAX_PATH);
			StringBuilder					systemName		= new StringBuilder(MAX_PATH);
			uint							serial, length, flags;

			if(!NativeMethods.GetVolumeInformation(LetterManagement.GetDriveLetter(drive), volumeName, MAX_PATH, out serial, out length, out flags, systemName, MAX_PATH))
				return null;

			return volumeName.ToString();
		}

		public DriveOperationStatus GetDriveStatus(char drive)
		{
			DriveOperationStatus			status;

			return states.TryGetValue(drive, out status) ? status : DriveOperationStatus.Unknown;
		}

		/// <summary>
		/// Records the tray state of a drive, after an operation or a disc's arrival or removal.
		/// </summary>
		public void SetDriveStatus(char drive, DriveOperationStatus status)
		{
			if(Drives.Contains(drive))
				states[drive]				= status;
		}

		/// <summary>
		/// Reads the drives again, then raises Refreshed and RefreshFinal.
		/// </summary>
		public void Refresh()
		{
			ReadDrives();

			if(Refreshed != null)
				Refreshed(this, EventArgs.Empty);

			if(RefreshFinal != null)
				RefreshFinal(this, EventArgs.Empty);
		}

		#endregion

		#region Private members

		/// <summary>
		/// A ready drive is loaded; one that is not keeps a known ejected tray, else counts as
		/// closed and empty.
		/// </summary>
		private void ReadDrives()
		{
			uint							mask			= NativeMethods.GetLogicalDrives();
			Dictionary<char, DriveOperationStatus> previous = states;

			Drives							= new List<char>();
			states							= new Dictionary<char, DriveOperationStatus>();

			for(int i = 0; i < 26; i++)
			{
				char						drive			= (char)('A' + i);

				if((mask & (1u << i)) == 0 || !IsCDRomDrive(drive))
					continue;

				Drives.Add(drive);

				if(IsReady(drive))
					states[drive]			= DriveOperationStatus.Loaded;
				else if(previous.ContainsKey(drive) && previous[drive] == DriveOperationStatus.Ejected)
					states[drive]			= DriveOperationStatus.Ejected;
				else
					states[drive]			= DriveOperationStatus.Closed;
			}
		}

		private List<char> GetDrives(params DriveOperationStatus[] status)
		{
			return Drives.Where(drive => status.Contains(GetDriveStatus(drive))).ToList();
		}

		#endregion
	}
}
