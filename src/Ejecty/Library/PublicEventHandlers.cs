using System;
using System.Threading;
using Ejecty.Components;
using Ejecty.Forms;
using Ejecty.Library.Controllers;
using Ejecty.Library.Detectors;
using Ejecty.Properties;
using Jalnolio.Library;

namespace Ejecty.Library
{
	/// <summary>
	/// Handlers that Program attaches to the application, the drive controller and the detector.
	/// </summary>
	public static class PublicEventHandlers
	{
		public static void Application_ApplicationExit(object sender, EventArgs e)
		{
			Settings.Default.Save();
		}

		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ShowException(e.Exception);
		}

		public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			ShowException(e.ExceptionObject as Exception);
		}

		public static void DriveControl_DriveEjectCompleted(object sender, EventArgs e)
		{
			OperationCompleted(e, DriveOperationType.Eject);
		}

		public static void DriveControl_DriveCloseCompleted(object sender, EventArgs e)
		{
			OperationCompleted(e, DriveOperationType.Close);
		}

		public static void DriveDetector_DeviceConnected(object sender, DriveDetectorEventArgs e)
		{
			Program.DriveInformation.SetDriveStatus(e.Drive, DriveOperationStatus.Loaded);
		}

		/// <summary>
		/// A disc goes away when its tray opens.
		/// </summary>
		public static void DriveDetector_DeviceDisconnected(object sender, DriveDetectorEventArgs e)
		{
			Program.DriveInformation.SetDriveStatus(e.Drive, DriveOperationStatus.Ejected);
		}

		/// <summary>
		/// Error and Cancelled are read before Drive and Result, which throw on the asynchronous
		/// arguments when either is set.
		/// </summary>
		private static void OperationCompleted(EventArgs e, DriveOperationType operationType)
		{
			DriveOperationCompletedAsyncEventArgs asyncArgs	= e as DriveOperationCompletedAsyncEventArgs;
			DriveOperationCompletedSyncEventArgs syncArgs	= e as DriveOperationCompletedSyncEventArgs;
			Exception						error			= asyncArgs != null ? asyncArgs.Error : syncArgs.Error;

			if(asyncArgs != null && asyncArgs.Cancelled)
				return;

			if(error != null)
			{
				ShowException(error);
				return;
			}

			char							drive			= asyncArgs != null ? asyncArgs.Drive : syncArgs.Drive;
			bool							result			= asyncArgs != null ? asyncArgs.Result : syncArgs.Result;

			if(!result)
			{
				FormMessage.ShowMessage(Program.TextsResource.GetTextFormatted("PublicEventHandlers", "OperationFailed", operationType, LetterManagement.GetDriveLetter(drive, false)),
					Program.TextsResource.GetText("PublicEventHandlers", "OperationFailedTitle"), null, true);
				return;
			}

			// Command-line runs build no drive information.
			if(Program.DriveInformation != null)
			{
				Program.DriveInformation.SetDriveStatus(drive, operationType == DriveOperationType.Eject ? DriveOperationStatus.Ejected :
					(Program.DriveInformation.IsReady(drive) ? DriveOperationStatus.Loaded : DriveOperationStatus.Closed));
			}

			if(Settings.Default.NotificationOperation)
				FormNotification.ShowNotification(drive, operationType);
		}

		private static void ShowException(Exception ex)
		{
			Supplier.LogException(ex);
			// Start-up failures can come before Program has loaded its texts.
			FormMessage.ShowMessage((Program.TextsResource ?? new TextsResource()).GetText("PublicEventHandlers", "Error")+Environment.NewLine+ex.Message, "Error", null, true);
		}
	}
}
