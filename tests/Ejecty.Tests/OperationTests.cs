/*
 * Exercises drive operations below the windows: the ControllerCaller entry points, DriveControl's
 * sync and async calls with their completion events, the IOCTL layer and DriveInformation's
 * refresh. Trays are checked in the simulated drive folder, and user feedback through the dialogs
 * the Ui thread records. Two tests pass an undefined CommunicationInterface value to see how
 * errors reach the completion arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ejecty.Components;
using Ejecty.Library;
using Ejecty.Library.Controllers;
using Ejecty.Properties;
using Xunit;

namespace Ejecty.Tests
{
    public class OperationTests : ProgramTest
    {
        [Theory]
        [InlineData(CommunicationInterface.IOCTL, Transmissions.Synchronous)]
        [InlineData(CommunicationInterface.MCI, Transmissions.Asynchronous)]
        public void EachInterfaceOperatesTheSameDriveAgainAndAgain(CommunicationInterface comInterface, Transmissions transmission)
        {
            // Each interface/transmission pair runs eject and close twice, so a second operation
            // on the same drive must also work. The async case relies on Pump waiting until the
            // tray and the status agree.
            Ui.Run(() =>
            {
                Settings.Default.CommunicationInterface = comInterface;
                Settings.Default.Transmission = transmission;
                for (int i = 0; i < 2; i++)
                {
                    ControllerCaller.PerformStandardOperationOnDrive('E', DriveOperationType.Eject, null);
                    Assert.True(Ui.Pump(() => Tray('E') == "open" && Program.DriveInformation.GetDriveStatus('E') == DriveOperationStatus.Ejected));
                    ControllerCaller.PerformStandardOperationOnDrive('E', DriveOperationType.Close, null);
                    Assert.True(Ui.Pump(() => Tray('E') == "closed" && Program.DriveInformation.GetDriveStatus('E') == DriveOperationStatus.Closed));
                }
                // Four notices, one per operation in call order. The FormNotification prefix is
                // cut off before comparing.
                Ui.Pump(() => Ui.Dialogs.Count == 4, 2000);
                Assert.Equal(new[] { "Eject | E:", "Close | E:", "Eject | E:", "Close | E:" }, Ui.Dialogs.Select(dialog => dialog.Substring("FormNotification: ".Length)));
            });
        }

        [Fact]
        public void FailuresAreToldToTheUser()
        {
            Ui.Run(() =>
            {
                Settings.Default.Transmission = Transmissions.Synchronous;
                // E's folder is removed, and no default drive is set after the settings reset.
                // Each call below ends in one message, recorded in the order of the expected list.
                RemoveDrive('E');
                ControllerCaller.PerformStandardOperationOnDrive('E', DriveOperationType.Eject, null);
                ControllerCaller.PerformStandardOperationOnDrive('E', DriveOperationType.Eject, null, false);
                ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Close, null);
                ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.EjectedDrives, DriveOperationType.Close, null);
                // Called directly with a null sender. The message puts the exception text on its
                // own line after the fixed opening.
                PublicEventHandlers.Application_ThreadException(null, new ThreadExceptionEventArgs(new InvalidOperationException("Broken")));

                Assert.Equal(new[]
                {
                    "FormMessage: Drive E: is no longer present. | Drive not found",
                    "FormMessage: Eject failed on drive E:. | Operation failed",
                    "FormMessage: No default drive is set. Set one from the drive's menu in the main window. | No default drive",
                    "FormMessage: There are no drives for this operation. | No drives",
                    "FormMessage: An unexpected error occurred:" + Environment.NewLine + "Broken | Error",
                }, Ui.Dialogs);
                // E's status still reads Closed after the failed operations on it.
                Assert.Equal(DriveOperationStatus.Closed, Program.DriveInformation.GetDriveStatus('E'));

                // D's tray can't move (its tray file is a folder): the failed eject leaves no
                // handle of the drive open.
                File.Delete(Path.Combine(DrivesFolder, "D", "tray"));
                Directory.CreateDirectory(Path.Combine(DrivesFolder, "D", "tray"));
                // On D, whose tray cannot change, Eject returns false instead of throwing.
                CommunicationIOCTL ioctl = new CommunicationIOCTL();
                Assert.False(ioctl.Eject('D'));
                Type native = typeof(CommunicationIOCTL).GetNestedType("NativeMethods", BindingFlags.NonPublic);
                // A freshly opened handle closes once, and a second close of the same value fails.
                // This shows that CloseHandle's result reflects the handle's real state for this
                // drive.
                IntPtr handle = (IntPtr)Call(ioctl, "CreateFileHandle", 'D');
                Assert.True((bool)Call(native, "CloseHandle", handle));
                Assert.False((bool)Call(native, "CloseHandle", handle));
            });
        }

        [Fact]
        public void CompletionReportsErrorsAndArrivesOnTheCallersThread()
        {
            List<EventArgs> completed = new List<EventArgs>();
            int thread = 0;
            Ui.Run(() =>
            {
                DriveControl control = new DriveControl();
                // Records every event argument and the thread the handler ran on.
                control.DriveEjectCompleted += (sender, e) => { completed.Add(e); thread = Thread.CurrentThread.ManagedThreadId; };

                // An undefined interface value makes EjectSync return false. The event, already
                // raised when the call returns, carries a KeyNotFoundException.
                Assert.False(control.EjectSync('D', (CommunicationInterface)9));
                DriveOperationCompletedSyncEventArgs sync = (DriveOperationCompletedSyncEventArgs)completed.Single();
                Assert.IsType<KeyNotFoundException>(sync.Error);
                Assert.Equal('D', sync.Drive);

                // The object returned by the async call comes back as UserState. The event must be
                // raised on the Ui thread.
                object task = control.EjectAsync('D', CommunicationInterface.IOCTL);
                Assert.True(Ui.Pump(() => completed.Count == 2));
                DriveOperationCompletedAsyncEventArgs done = (DriveOperationCompletedAsyncEventArgs)completed[1];
                Assert.Equal(Ui.ThreadId, thread);
                Assert.True(done.Result && !done.Cancelled && done.Drive == 'D');
                Assert.Equal(task, done.UserState);
                control.CancelAsync(task);

                control.EjectAsync('D', (CommunicationInterface)9);
                Assert.True(Ui.Pump(() => completed.Count == 3));
                DriveOperationCompletedAsyncEventArgs failed = (DriveOperationCompletedAsyncEventArgs)completed[2];
                Assert.IsType<KeyNotFoundException>(failed.Error);
                // When the async operation failed, reading Result throws rather than returning a
                // value.
                Assert.Throws<TargetInvocationException>(() => failed.Result);
            });
            // Checked after Ui.Run returns: the successful async eject left D's tray open.
            Assert.Equal("open", Tray('D'));
        }

        [Fact]
        public void RefreshReadsTrayStatesAndKeepsAnEjectedOne()
        {
            // F starts with a label and an open tray file.
            AddDrive('F', "DISC_F", "open");
            Ui.Run(() =>
            {
                // Only D counts as loaded. E and F are expected among the closed drives, and all
                // three among closed-or-loaded.
                Program.DriveInformation.Refresh();
                Assert.Equal(new[] { 'D' }, Program.DriveInformation.LoadedDrives);
                Assert.Equal(new[] { 'E', 'F' }, Program.DriveInformation.ClosedDrives);
                Assert.Equal(new[] { 'D', 'E', 'F' }, Program.DriveInformation.ClosedLoadedDrives);

                // After D is ejected through the program, Refresh keeps it in EjectedDrives. An
                // ejected drive reports not ready and a null label.
                Program.DriveControl.EjectSync('D', CommunicationInterface.IOCTL);
                Program.DriveInformation.Refresh();
                Assert.Equal(new[] { 'D' }, Program.DriveInformation.EjectedDrives);
                Assert.False(Program.DriveInformation.IsReady('D'));
                Assert.Null(Program.DriveInformation.GetLabel('D'));

                // Closing through MCI brings D back to Loaded, since its label file remains. A
                // letter with no drive gives Unknown.
                Program.DriveControl.CloseSync('D', CommunicationInterface.MCI);
                Assert.Equal(DriveOperationStatus.Loaded, Program.DriveInformation.GetDriveStatus('D'));
                Assert.Equal(DriveOperationStatus.Unknown, Program.DriveInformation.GetDriveStatus('Z'));
            });
        }
    }
}
