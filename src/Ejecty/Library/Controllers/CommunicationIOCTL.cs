/*
 * Ejects or loads media in a drive by opening its volume device and sending Win32 DeviceIoControl
 * requests through kernel32 P/Invoke. Eject and Close each open their own handle with
 * CreateFileHandle and send their control codes in a fixed order. After a valid open, each closes
 * the handle before returning, giving false on the first failed step. No state is kept between
 * calls.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace Ejecty.Library.Controllers
{
	public class CommunicationIOCTL : DriveOperations
	{
		/// <summary>
		/// SetLastError = true lets a failed call's Win32 error code be read through
		/// Marshal.GetLastWin32Error.
		/// </summary>
		private static class NativeMethods
		{
			[DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
			public static extern IntPtr CreateFile(
				string lpFileName,
				uint dwDesiredAccess,
				uint dwShareMode,
				IntPtr lpSecurityAttributes,
				int dwCreationDisposition,
				uint dwFlagsAndAttributes,
				IntPtr hTemplateFile
			);

			[DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true)]
			public static extern bool CloseHandle(IntPtr handle);

			[DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true)]
			public static extern bool DeviceIoControl(
				IntPtr hDevice,
				uint dwIoControlCode,
				byte[] lpInBuffer,
				uint nInBufferSize,
				byte[] lpOutBuffer,
				uint nOutBufferSize,
				out int lpBytesReturned,
				IntPtr lpOverlapped);
		}

		/// <summary>
		/// CreateFile returns this as its handle on failure; both public methods compare the
		/// handle's ToInt32 with it.
		/// </summary>
		private const int					INVALID_HANDLE_VALUE	= -1;
		private const uint					GENERIC_READ			= 0x80000000;
		private const uint					GENERIC_WRITE			= 0x40000000;
		private const uint					FILE_SHARE_READ			= 0x00000001;
		private const uint					FILE_SHARE_WRITE		= 0x00000002;
		private const int					OPEN_EXISTING			= 3;

		private const uint					FSCTL_LOCK_VOLUME		= 0x00090018;
		private const uint					FSCTL_DISMOUNT_VOLUME	= 0x00090020;
		private const uint					IOCTL_STORAGE_MEDIA_REMOVAL = 0x002D4804;
		private const uint					IOCTL_STORAGE_EJECT_MEDIA = 0x002D4808;
		private const uint					IOCTL_STORAGE_LOAD_MEDIA= 0x002D480C;

		#region Constructors

		public CommunicationIOCTL()
		{
		}

		#endregion

		#region Private members

		/// <summary>
		/// Opens the volume under the \\.\ device prefix for read access, sharing read and write
		/// with other handles; OPEN_EXISTING fails instead of creating anything. The caller must
		/// close the returned handle.
		/// </summary>
		private IntPtr CreateFileHandle(char drive)
		{
			return NativeMethods.CreateFile
				(
				"\\\\.\\"+LetterManagement.GetDriveLetter(drive, false),
				GENERIC_READ,
				FILE_SHARE_READ | FILE_SHARE_WRITE,
				IntPtr.Zero,
				OPEN_EXISTING,
				0,
				IntPtr.Zero
				);
		}

		#endregion

		#region Public members

		/// <summary>
		/// The order is lock, dismount, allow removal, eject; the method closes the volume and
		/// returns false as soon as one step fails.
		/// </summary>
		public bool Eject(char drive)
		{
			bool							result			= false;
			IntPtr							handle			= CreateFileHandle(drive);

			if(handle.ToInt32() == INVALID_HANDLE_VALUE)
				return false;

			int								bytesReturned	= 0;

			//From what I read, we need to repeatedly try locking the volume to make this method work 100% of time
			int								maxTotalMS		= 10000;
			int								maxAttempts		= 20;
			// With 10000 ms over 20 attempts each pause is 500 ms; if every try fails the loop
			// sleeps 20 times, about 10 seconds, before giving up.
			int								waitMS			= maxTotalMS/maxAttempts;

			for(int i= 0; i < maxAttempts; i++)
			{
				result			= NativeMethods.DeviceIoControl(handle, FSCTL_LOCK_VOLUME, null, 0, null, 0, out bytesReturned, IntPtr.Zero);
				if(result)
					break;

				Thread.Sleep(waitMS);
			}

			if(!result)
			{
				NativeMethods.CloseHandle(handle);
				return false;
			}

			int								uselessParameter= 0;

			// Dismounting only after the lock succeeds means the file system is taken down while
			// this handle holds the volume exclusively.
			result			= NativeMethods.DeviceIoControl(handle, FSCTL_DISMOUNT_VOLUME, null, 0, null, 0, out uselessParameter, IntPtr.Zero);
			if(!result)
			{
				NativeMethods.CloseHandle(handle);
				return false;
			}
			
			byte[]							cmd				= new byte[1];
			
			// The one input byte is the PreventMediaRemoval flag; zero allows removal before the
			// eject request.
			cmd[0]			= 0x0;
			result			= NativeMethods.DeviceIoControl(handle, IOCTL_STORAGE_MEDIA_REMOVAL, cmd, 1, null, 0, out bytesReturned, IntPtr.Zero);
			if(!result)
			{
				NativeMethods.CloseHandle(handle);
				return false;
			}

			int								uselessLParam	= 0;

			result			= NativeMethods.DeviceIoControl(handle, IOCTL_STORAGE_EJECT_MEDIA, null, 0, null, 0, out uselessLParam, IntPtr.Zero);
			if(!result)
			{
				NativeMethods.CloseHandle(handle);
				return false;
			}

			// A failed CloseHandle after a successful eject still makes the method return false.
			result			= NativeMethods.CloseHandle(handle);
			if(!result)
				return false;

			return true;
		}

		public bool Close(char drive)
		{
			IntPtr							handle			= CreateFileHandle(drive);//Locking is probably unnecessary here

			if(handle.ToInt32() == INVALID_HANDLE_VALUE)
				return false;

			int								bytesReturned;

			// Loading needs no lock or dismount: one request without buffers on the fresh handle.
			if(!NativeMethods.DeviceIoControl(handle, IOCTL_STORAGE_LOAD_MEDIA, null, 0, null, 0, out bytesReturned, IntPtr.Zero))
			{
				NativeMethods.CloseHandle(handle);
				return false;
			}

			if(!NativeMethods.CloseHandle(handle))
				return false;

			return true;
		}

		#endregion
	}
}
