/*
 * Turns WM_DEVICECHANGE messages into DeviceConnected and DeviceDisconnected events carrying a
 * drive letter. The owning window forwards each message to WndProc. Only volume arrivals and
 * removal completions whose flags include DBTF_MEDIA are reported, and handlers run on the thread
 * that calls WndProc.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ejecty.Library.Detectors
{
	public class DriveDetector
	{
		public const	int						WM_DEVICECHANGE			= 0x219;
		private const int						DBT_DEVICEARRIVAL		= 0x8000;
		private const int						DBT_DEVICEREMOVECOMPLETE= 0x8004;
		private const int						DBT_DEVTYP_VOLUME		= 0x00000002;
		private const int						DBTF_MEDIA				= 0x0001;

		/// <summary>
		/// Mirrors the volume broadcast header: size, device type, reserved, unit mask, then flags.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct DEV_BROADCAST_VOLUME
		{
			public int							Size;
			public int							Devicetype;
			public int							Reserved;
			public int							Unitmask;
			public UInt16						Flags;
		}

		public event DriveDetectorEventHandler DeviceConnected;
		public event DriveDetectorEventHandler DeviceDisconnected;

		public void WndProc(ref Message m)
		{
			if(m.Msg != WM_DEVICECHANGE)
				return;

			int							wParam			= m.WParam.ToInt32();

			switch(wParam)
			{
				case DBT_DEVICEARRIVAL:
				case DBT_DEVICEREMOVECOMPLETE:
					// The device type sits at byte offset 4, after the size field, so non-volume
					// broadcasts are rejected before the full struct is marshalled.
					if(Marshal.ReadInt32(m.LParam, 4) != DBT_DEVTYP_VOLUME)
						return;

					DEV_BROADCAST_VOLUME					dbv;
					char									drive;

					dbv				= (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));
					if(!Convert.ToBoolean(dbv.Flags & DBTF_MEDIA)) //Not either a floppy or a CD
						return;

					drive			= DriveMaskToLetter(dbv.Unitmask);

					switch(wParam)
					{
						case DBT_DEVICEARRIVAL:
							BroadCast(DeviceConnected, drive);
							break;
						case DBT_DEVICEREMOVECOMPLETE:
							BroadCast(DeviceDisconnected, drive);
							break;
					}
				break;
			}
		}

		private void BroadCast(DriveDetectorEventHandler handler, char driveLetter)
		{
			if(handler != null)
			{
				handler(this, new DriveDetectorEventArgs(driveLetter));
			}
		}

		/// <summary>
		/// Returns the letter of the lowest set bit: mask 0x10 shifts four times, giving 65 + 4,
		/// 'E'. Other set bits are ignored, and a zero mask ends at i = 26.
		/// </summary>
		private char DriveMaskToLetter(int mask)
		{
			int									i;

			for(i = 0; i < 26; i++)
			{
				if(Convert.ToBoolean(mask & 1))
					break;

				mask			= mask >> 1;
			}

			return Convert.ToChar(65 + i);
		}
	}

	public class DriveDetectorEventArgs : EventArgs
	{
		public DriveDetectorEventArgs(char driveLetter)
		{
			this.Drive								= driveLetter;
		}

		public char Drive { get; private set; }
	}
}
