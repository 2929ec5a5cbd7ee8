using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ejecty.Components;
using Jalnolio.Library;

namespace Ejecty.Library
{
	/// <summary>
	/// Reads the command line: "/RESIDENT", "/EJECT target" or "/CLOSE target", where target is
	/// ALL, DEFAULT, a position in the drive list (1, 2...) or a drive letter (D:), and "/?".
	/// </summary>
	public static class CommandLineManagement
	{
		public enum CommandType
		{
			Execute,
			Resident,
			Operation,
			Help,
			Unknown
		}

		public const string					TargetAll				= "ALL";
		public const string					TargetDefault			= "DEFAULT";
		private const string				SwitchEject				= "/EJECT";
		private const string				SwitchClose				= "/CLOSE";

		/// <summary>
		/// True when the command line asked for an operation.
		/// </summary>
		public static bool HasCommand { get; private set; }

		public static DriveOperationType Operation { get; private set; }

		/// <summary>
		/// ALL, DEFAULT, a position or a drive letter followed by a colon, upper case.
		/// </summary>
		public static string Target { get; private set; }

		public static CommandType Process(string[] args)
		{
			HasCommand						= false;

			if(args.Length == 0)
				return CommandType.Execute;

			string							command			= args[0].ToUpperInvariant();

			if(args.Length == 1)
			{
				if(command == "/RESIDENT")
					return CommandType.Resident;
				if(command == "/?" || command == "/HELP")
					return CommandType.Help;
				return CommandType.Unknown;
			}

			string							target			= args[1].ToUpperInvariant();

			if(args.Length > 2 || (command != SwitchEject && command != SwitchClose) || !Regex.IsMatch(target, "^(ALL|DEFAULT|[1-9][0-9]*|[A-Z]:?)$"))
				return CommandType.Unknown;

			Operation						= command == SwitchEject ? DriveOperationType.Eject : DriveOperationType.Close;
			Target							= target.Length == 1 && char.IsLetter(target[0]) ? target+":" : target;
			HasCommand						= true;
			return CommandType.Operation;
		}

		/// <summary>
		/// The arguments that run an operation on a target, e.g. "/EJECT D:".
		/// </summary>
		public static string GetArguments(string target, DriveOperationType operationType)
		{
			return (operationType == DriveOperationType.Eject ? SwitchEject : SwitchClose)+" "+target;
		}

		/// <summary>
		/// The usage text; help is asked for before the program loads its texts.
		/// </summary>
		public static string GetUsage()
		{
			return (Program.TextsResource ?? new TextsResource()).GetText("CommandLineManagement", "Usage");
		}

		public static void ShowCommandLineHelp()
		{
			MessageBox.Show(GetUsage(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
