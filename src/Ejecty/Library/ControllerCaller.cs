using System.Collections.Generic;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Forms;
using Ejecty.Properties;

namespace Ejecty.Library
{
	/// <summary>
	/// Starts drive operations through Program.DriveControl, with the transmission and the
	/// communication interface chosen in the settings.
	/// </summary>
	public static class ControllerCaller
	{
		public static void PerformStandardOperationOnDrive(char drive, DriveOperationType operationType, IWin32Window owner, bool validate = true)
		{
			if(validate && !DriveStates.DriveValidationProcess(drive, owner, true))
				return;

			PerformOperation(drive, operationType, Settings.Default.Transmission);
		}

		/// <summary>
		/// Tells the user when no default drive is set.
		/// </summary>
		public static void PerformOperatinOnDefaultDrive(DriveOperationType operationType, IWin32Window owner)
		{
			if(!DefaultDriveManagement.IsSetted())
			{
				ShowMessage("NoDefaultDrive", owner);
				return;
			}

			PerformStandardOperationOnDrive(Settings.Default.DefaultDrive, operationType, owner);
		}

		public static void PerformOperationOnAllDrives(DriveOperationType operationType, IWin32Window owner)
		{
			PerformOperationOnListDrives(Program.DriveInformation.Drives, operationType, owner);
		}

		/// <summary>
		/// Tells the user when the list is empty.
		/// </summary>
		public static void PerformOperationOnListDrives(List<char> drives, DriveOperationType operationType, IWin32Window owner)
		{
			if(drives.Count == 0)
			{
				ShowMessage("NoDrives", owner);
				return;
			}

			foreach(char drive in drives)
			{
				PerformStandardOperationOnDrive(drive, operationType, owner);
			}
		}

		/// <summary>
		/// Runs the operation given on the command line, synchronously, since the process ends
		/// once it returns; Program.DriveInformation is not built then.
		/// </summary>
		public static void PerformCommandLineOperationOnDrive()
		{
			string							target			= CommandLineManagement.Target;
			List<char>						drives			= new List<char>();
			int								position;

			if(target == CommandLineManagement.TargetAll)
			{
				drives						= new DriveInformation().Drives;
			}
			else if(target == CommandLineManagement.TargetDefault)
			{
				if(!DefaultDriveManagement.IsSetted())
				{
					ShowMessage("NoDefaultDrive", null);
					return;
				}
				drives.Add(Settings.Default.DefaultDrive);
			}
			else if(int.TryParse(target, out position))
			{
				DriveInformation			information		= new DriveInformation();

				if(position <= information.Count)
					drives.Add(information[position - 1]);
			}
			else
			{
				drives.Add(target[0]);
			}

			if(drives.Count == 0)
			{
				ShowMessage("NoDrives", null);
				return;
			}

			foreach(char drive in drives)
			{
				if(DriveStates.DriveValidationProcess(drive, null, true))
					PerformOperation(drive, CommandLineManagement.Operation, Transmissions.Synchronous);
			}
		}

		private static void PerformOperation(char drive, DriveOperationType operationType, Transmissions transmission)
		{
			CommunicationInterface			comInterface	= Settings.Default.CommunicationInterface;

			switch(operationType)
			{
				case DriveOperationType.Eject:
					if(transmission == Transmissions.Synchronous)
						Program.DriveControl.EjectSync(drive, comInterface);
					else
						Program.DriveControl.EjectAsync(drive, comInterface);
					break;
				case DriveOperationType.Close:
					if(transmission == Transmissions.Synchronous)
						Program.DriveControl.CloseSync(drive, comInterface);
					else
						Program.DriveControl.CloseAsync(drive, comInterface);
					break;
			}
		}

		private static void ShowMessage(string textID, IWin32Window owner)
		{
			FormMessage.ShowMessage(Program.TextsResource.GetText("ControllerCaller", textID), Program.TextsResource.GetText("ControllerCaller", textID+"Title"), owner, true);
		}
	}
}
