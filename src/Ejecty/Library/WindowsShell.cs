using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ejecty.Components;

namespace Ejecty.Library
{
	/// <summary>
	/// Writes Windows shortcut files (Shell Link binary format) directly.
	/// </summary>
	public static class WindowsShell
	{
		private const int					HeaderSize				= 0x4C;
		private const int					LinkInfoHeaderSize		= 0x1C;
		private const int					VolumeIDSize			= 0x11;
		private const uint					HasLinkInfo				= 0x02;
		private const uint					HasName					= 0x04;
		private const uint					HasArguments			= 0x20;
		private const uint					IsUnicode				= 0x80;
		private const uint					VolumeIDAndLocalBasePath= 0x01;
		private const uint					DriveFixed				= 3;
		private const uint					ShowNormal				= 1;

		private static readonly byte[]		LinkCLSID				= new Guid("00021401-0000-0000-C000-000000000046").ToByteArray();

		/// <summary>
		/// Writes to path a shortcut that starts this executable with the command-line operation
		/// for drive (a letter, a position, ALL or DEFAULT); description is its comment.
		/// </summary>
		public static void CreateShortcut(string path, string drive, string description, DriveOperationType operationType)
		{
			byte[]							target			= Encoding.Default.GetBytes(Application.ExecutablePath+"\0");
			int								basePathOffset	= LinkInfoHeaderSize+VolumeIDSize;

			using(BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				// ShellLinkHeader: attributes, times, size, icon, hot key and reserved fields stay
				// zero.
				writer.Write(HeaderSize);
				writer.Write(LinkCLSID);
				writer.Write(HasLinkInfo | HasName | HasArguments | IsUnicode);
				writer.Write(new byte[36]);
				writer.Write(ShowNormal);
				writer.Write(new byte[12]);

				// LinkInfo: a volume with no label, then the target's local path and an empty
				// suffix.
				writer.Write(basePathOffset+target.Length+1);
				writer.Write(LinkInfoHeaderSize);
				writer.Write(VolumeIDAndLocalBasePath);
				writer.Write(LinkInfoHeaderSize);
				writer.Write(basePathOffset);
				writer.Write(0);
				writer.Write(basePathOffset+target.Length);
				writer.Write(VolumeIDSize);
				writer.Write(DriveFixed);
				writer.Write(0);
				writer.Write(0x10);
				writer.Write((byte)0);
				writer.Write(target);
				writer.Write((byte)0);

				WriteString(writer, description);
				WriteString(writer, CommandLineManagement.GetArguments(drive, operationType));

				// Terminal block of the extra data.
				writer.Write(0);
			}
		}

		/// <summary>
		/// StringData: a count of characters, then UTF-16 text with no terminator.
		/// </summary>
		private static void WriteString(BinaryWriter writer, string value)
		{
			writer.Write((ushort)value.Length);
			writer.Write(Encoding.Unicode.GetBytes(value));
		}
	}
}
