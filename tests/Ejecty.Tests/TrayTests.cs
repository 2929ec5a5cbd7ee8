/*
 * Drives the notification-area form through its menu items, icon click handlers, hot keys and
 * device-change messages, then checks the simulated trays and the main window. Each test opens the
 * tray form in Resident mode with synchronous operations, so a click's result can be checked at
 * once. Handlers and private menu fields are reached through reflection. Device messages are built
 * in unmanaged memory and passed straight to the program's detector.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Forms;
using Ejecty.Library;
using Ejecty.Properties;
using Xunit;

namespace Ejecty.Tests
{
    public class TrayTests : ProgramTest
    {
        /// <summary>
        /// Resident mode keeps the main window closed at start. The wait ends on the first dialog
        /// the form shows, and the list is then cleared so later counts start from zero.
        /// </summary>
        private FormEjecty ShowTray()
        {
            Settings.Default.Transmission = Transmissions.Synchronous;
            Program.CurrentApplicationMode = ApplicationMode.Resident;
            FormEjecty form = new FormEjecty();
            form.Show();
            Ui.Pump(() => Ui.Dialogs.Count > 0);
            Ui.Dialogs.Clear();
            return form;
        }

        private static ToolStripItem Item(FormEjecty form, string menu, string text)
        {
            // Entries are matched by exact text, e.g. "D:\ (DISC_D)" for a labelled drive or "E:\"
            // for an empty one. Single throws when the text is missing.
            return Get<ToolStripMenuItem>(form, menu).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == text);
        }

        [Fact]
        public void TrayMenuOperatesAllAndSingleDrivesAndShowsTheWindowOnce()
        {
            Ui.Run(() =>
            {
                FormEjecty form = ShowTray();

                Get<ToolStripMenuItem>(form, "menuitemEjectAll").PerformClick();
                Assert.Equal("open,open", Trays('D', 'E'));
                Get<ToolStripMenuItem>(form, "menuitemCloseAll").PerformClick();
                Assert.Equal("closed,closed", Trays('D', 'E'));

                // Single-drive items address a drive by letter or by ordinal position, where "2nd"
                // is E.
                Item(form, "menuitemEject", "D:\\ (DISC_D)").PerformClick();
                Assert.Equal("open,closed", Trays('D', 'E'));
                Item(form, "menuitemEjectIndexed", "2nd (E:\\)").PerformClick();
                Assert.Equal("open,open", Trays('D', 'E'));
                Item(form, "menuitemCloseIndexed", "1st (D:\\)").PerformClick();
                Item(form, "menuitemClose", "E:\\").PerformClick();
                Assert.Equal("closed,closed", Trays('D', 'E'));
                // Eight notices: two each for Eject All and Close All, and one for each of the
                // four single-drive clicks.
                Ui.Pump(() => Ui.Dialogs.Count == 8, 2000);
                Assert.Equal(8, Ui.Dialogs.Count(dialog => dialog.StartsWith("FormNotification")));

                // The second Show click must reuse the window that the first click created.
                Get<ToolStripMenuItem>(form, "menuitemShow1").PerformClick();
                FormApplication window = Program.FormApplication;
                Get<ToolStripMenuItem>(form, "menuitemShow1").PerformClick();
                Assert.Same(window, Program.FormApplication);
                Assert.True(window.Visible);
            });
        }

        /// <summary>
        /// Each saved click action gives its own tray pair: 5 opens both drives, 7 opens only D, 8
        /// opens only E.
        /// </summary>
        [Theory]
        [InlineData(5, "open,open")]
        [InlineData(7, "open,closed")]
        [InlineData(8, "closed,open")]
        public void IconClickRunsTheChosenAction(int action, string trays)
        {
            Ui.Run(() =>
            {
                FormEjecty form = ShowTray();
                Settings.Default.SystemTrayIconClick = action;
                // The handler is called directly, with a null sender and one left click.
                Call(form, "notifyiconEjecty_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(trays, Trays('D', 'E'));
            });
        }

        [Fact]
        public void IconDoubleClickShowsTheWindowOnlyWhenNoClickActionIsSet()
        {
            Ui.Run(() =>
            {
                FormEjecty form = ShowTray();
                // With a click action set, a double click opens no window. With 0, it shows the
                // main window.
                Settings.Default.SystemTrayIconClick = 3;
                Call(form, "notifyiconEjecty_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Null(Program.FormApplication);
                Settings.Default.SystemTrayIconClick = 0;
                Call(form, "notifyiconEjecty_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(Program.FormApplication.Visible);
            });
        }

        [Fact]
        public void HotKeysAreRegisteredAndAPressRunsItsOperation()
        {
            Ui.Run(() =>
            {
                FormEjecty form = ShowTray();
                // The hot key created for Eject All must be the one registered under identifier 3.
                HotKeyManagement.HotKey ejectAll = HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.EjectAll);

                Assert.Equal(ejectAll, HotKeyManagement.Instance.GetHotKey(3));
                // A message to the tray form's handle, carrying identifier 3 in WParam.
                // PreFilterMessage returns true when it handles it, and both trays open.
                // Identifier 5 is then expected to bring up the main window.
                Message press = Message.Create(form.Handle, 0x0312, new IntPtr(3), IntPtr.Zero);
                Assert.True(HotKeyManagement.Instance.PreFilterMessage(ref press));
                Assert.Equal("open,open", Trays('D', 'E'));

                press = Message.Create(form.Handle, 0x0312, new IntPtr(5), IntPtr.Zero);
                HotKeyManagement.Instance.PreFilterMessage(ref press);
                Assert.NotNull(Program.FormApplication);
            });
        }

        [Fact]
        public void DiscArrivalAndRemovalUpdateLabelsAndState()
        {
            Ui.Run(() =>
            {
                FormEjecty form = ShowTray();
                // The main window is opened so its drive elements exist. E gets a label file
                // before the message, as if a disc had arrived.
                Kernel.ShowFormApplication(form);
                AddDrive('E', "NEW_DISC");

                // After the message for E, the window shows the new label, the status is Loaded
                // and the Close menu lists the label. The message for D then clears D's label and
                // marks it Ejected.
                SendVolumeMessage(0x8000, 'E');
                Assert.Equal("NEW_DISC", Find<Label>(Find<Controls.DriveElement>(Program.FormApplication, "driveelementE"), "labelVolumeLabel").Text);
                Assert.Equal(DriveOperationStatus.Loaded, Program.DriveInformation.GetDriveStatus('E'));
                Assert.NotNull(Item(form, "menuitemClose", "E:\\ (NEW_DISC)"));

                SendVolumeMessage(0x8004, 'D');
                Assert.Equal("", Find<Label>(Find<Controls.DriveElement>(Program.FormApplication, "driveelementD"), "labelVolumeLabel").Text);
                Assert.Equal(DriveOperationStatus.Ejected, Program.DriveInformation.GetDriveStatus('D'));
            });
        }

        /// <summary>
        /// A WM_DEVICECHANGE volume broadcast with the media flag, as Windows sends it.
        /// </summary>
        private static void SendVolumeMessage(int change, char drive)
        {
            // 18 bytes: four 32-bit fields, then a 16-bit flag. The first field holds the
            // structure's own size.
            IntPtr volume = Marshal.AllocHGlobal(18);
            try
            {
                Marshal.WriteInt32(volume, 0, 18);
                Marshal.WriteInt32(volume, 4, 2);
                Marshal.WriteInt32(volume, 8, 0);
                // One bit per drive, counted from A: for 'E', 'E' - 'A' = 4, so the mask is 16.
                Marshal.WriteInt32(volume, 12, 1 << (drive - 'A'));
                Marshal.WriteInt16(volume, 16, 1);
                // Passed straight to the detector's WndProc with no window handle. The memory is
                // freed in finally, after the call returns.
                Message message = Message.Create(IntPtr.Zero, 0x0219, new IntPtr(change), volume);
                Program.DriveDetector.WndProc(ref message);
            }
            finally
            {
                Marshal.FreeHGlobal(volume);
            }
        }
    }
}
