/*
 * Drives the main window through its buttons, menus and drive elements, then checks the simulated
 * trays, the saved settings and the dialogs that the Ui thread records. Each test runs on the Ui
 * thread with drives D (labelled DISC_D) and E (empty) from ProgramTest. Private fields and
 * methods are reached through Get, Find and Call. After a click the tests pump messages, for a
 * fixed time or until a tray file or the dialog list shows the result, because operations may
 * finish after the click returns.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Controls;
using Ejecty.Forms;
using Ejecty.Library;
using Ejecty.Properties;
using Xunit;

namespace Ejecty.Tests
{
    public class MainWindowTests : ProgramTest
    {
        /// <summary>
        /// Opens the main window through the kernel and pumps 200 ms so it is built before controls
        /// are looked up. The window is then read from Program.FormApplication.
        /// </summary>
        private FormApplication ShowMainWindow()
        {
            Kernel.ShowFormApplication(null);
            Ui.Pump(null, 200);
            return Program.FormApplication;
        }

        /// <summary>
        /// Clicks a menu item held in a private field of the form, then pumps 300 ms so the
        /// operation and the UI updates it posts can run before the caller checks the trays.
        /// </summary>
        private static void Click(FormApplication form, string menuItem)
        {
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
            Ui.Pump(null, 300);
        }

        [Fact]
        public void DriveButtonsOperateTheirDriveAndTheWindowKeepsItsHeight()
        {
            Ui.Run(() =>
            {
                FormApplication form = ShowMainWindow();
                DriveElement d = Find<DriveElement>(form, "driveelementD");

                // There are two elements, one per drive the fixture created. E has no label file,
                // so its label text is empty.
                Assert.Equal(2, Get<System.Collections.Generic.List<DriveElement>>(form, "listDrives").Count);
                Assert.Equal("DISC_D", Find<Label>(d, "labelVolumeLabel").Text);
                Assert.Equal("", Find<Label>(Find<DriveElement>(form, "driveelementE"), "labelVolumeLabel").Text);

                Find<IceButton>(d, "buttonEject").PerformClick();
                // Waits for the tray change and also for the eject's notice, so the dialog
                // assertion does not run before the notice is recorded.
                Ui.Pump(() => Tray('D') == "open" && Ui.Dialogs.Count > 0);
                Assert.Equal("open,closed", Trays('D', 'E'));
                Assert.Contains("FormNotification: Eject | D:", Ui.Dialogs);

                // Cleared so that the count of 2 below covers only the two notices from Eject All.
                Ui.Dialogs.Clear();
                Get<IceButton>(form, "buttonEjectAll").PerformClick();
                // Both ejections must end (their notices), or a late one races Close All.
                Ui.Pump(() => Trays('D', 'E') == "open,open" && Ui.Dialogs.Count == 2);
                Get<IceButton>(form, "buttonCloseAll").PerformClick();
                Ui.Pump(() => Trays('D', 'E') == "closed,closed");
                Assert.Equal("closed,closed", Trays('D', 'E'));

                // The height set just before Close is expected in the saved settings.
                form.Height = 600;
                form.Close();
                Assert.Equal(600, Settings.Default.Height);
            });
        }

        [Fact]
        public void ButtonImageEndsAboveItsText()
        {
            Ui.Run(() =>
            {
                // Eject All: image 48 high, SpaceImage 1, SpaceText 2; 70 high leaves 62 for both.
                IceButton button = Get<IceButton>(ShowMainWindow(), "buttonEjectAll");
                button.Height = 70;
                // CalculateImageRectangle takes the text rectangle's height, so the image is
                // placed from the text's position. A gap or overlap of even one pixel fails the
                // equality.
                Rectangle text = (Rectangle)Call(button, "CalculateTextRectangle", new SizeF(40, 13));
                Rectangle image = (Rectangle)Call(button, "CalculateImageRectangle", text.Height);
                Assert.Equal(text.Top, image.Bottom);
            });
        }

        [Fact]
        public void OperationsMenuActsOnTheDrivesInThatStateOnly()
        {
            // F has no label and starts closed. It is added after the constructor built the
            // components, so Refresh must run before the window lists it.
            AddDrive('F', null);
            Ui.Run(() =>
            {
                // Synchronous transmission makes each menu operation finish within the click.
                Settings.Default.Transmission = Transmissions.Synchronous;
                Program.DriveInformation.Refresh();
                FormApplication form = ShowMainWindow();

                // The start state is D loaded and E, F empty and closed. Eject Loaded opens D only
                // and Close Ejected closes it again. Eject Empty opens E and F. Reverse flips
                // every tray to open,closed,closed. Eject Closed then opens the two closed trays.
                Click(form, "menuitemEjectLoaded");
                Assert.Equal("open,closed,closed", Trays('D', 'E', 'F'));
                Click(form, "menuitemCloseEjected");
                Assert.Equal("closed,closed,closed", Trays('D', 'E', 'F'));
                Click(form, "menuitemEjectEmpty");
                Assert.Equal("closed,open,open", Trays('D', 'E', 'F'));
                Click(form, "menuitemReverseEjectClose");
                Assert.Equal("open,closed,closed", Trays('D', 'E', 'F'));
                Click(form, "menuitemEjectClosed");
                Assert.Equal("open,open,open", Trays('D', 'E', 'F'));
            });
        }

        [Fact]
        public void RefreshListsNewDrivesAndShowOnTopFollowsTheMenu()
        {
            Ui.Run(() =>
            {
                FormApplication form = ShowMainWindow();
                // G is added after the window was built, so it appears only after the Refresh item
                // rebuilds the list, giving three elements.
                AddDrive('G', "DISC_G");
                Get<ContextMenuStrip>(form, "contextmenuOptions").Items["menuitemRefresh"].PerformClick();
                Assert.Equal(3, Get<System.Collections.Generic.List<DriveElement>>(form, "listDrives").Count);
                Assert.Equal("DISC_G", Find<Label>(Find<DriveElement>(form, "driveelementG"), "labelVolumeLabel").Text);

                // One click must turn on the setting, the form's TopMost and the check mark
                // together.
                Click(form, "menuitemShowTop");
                Assert.True(Settings.Default.ShowTop);
                Assert.True(form.TopMost);
                Assert.True(Get<ToolStripMenuItem>(form, "menuitemShowTop").Checked);
            });
        }

        [Fact]
        public void SetDefaultMarksTheDriveAndNamesItUntilItIsGone()
        {
            Ui.Run(() =>
            {
                // Showing the tray form in the Hybrid mode set by ProgramTest is expected to open
                // the main window as well. The wait ends on the first recorded dialog.
                FormEjecty tray = new FormEjecty();
                tray.Show();
                Ui.Pump(() => Ui.Dialogs.Count > 0);
                FormApplication form = Program.FormApplication;
                DriveElement d = Find<DriveElement>(form, "driveelementD");

                // Setting D as default updates the setting, the element's flag and the menu texts
                // of both forms, which end with the drive in parentheses.
                Get<ContextMenuStrip>(d, "contextmenuMenu").Items["menuSetDefault"].PerformClick();

                Assert.Equal('D', Settings.Default.DefaultDrive);
                Assert.True(d.IsDefaultDrive);
                Assert.EndsWith("(D:)", Get<ToolStripMenuItem>(tray, "menuitemEjectDefault").Text);
                Assert.EndsWith("(D:)", Get<ToolStripMenuItem>(form, "menuitemCloseDefault").Text);

                // Once D's folder is gone, Refresh must reset the default to the null character,
                // drop D from the tray menu text and remove its element.
                RemoveDrive('D');
                Program.DriveInformation.Refresh();
                Assert.Equal('\0', Settings.Default.DefaultDrive);
                Assert.DoesNotContain("(D:)", Get<ToolStripMenuItem>(tray, "menuitemEjectDefault").Text);
                Assert.False(form.Controls.Find("driveelementD", true).Any());
            });
        }

        [Fact]
        public void OpenInExplorerStartsItOnALoadedDriveOnly()
        {
            // A shell script named explorer is put first on PATH and writes its arguments to a
            // log, so the test can see what the program launched. The ':' separator and chmod need
            // a Unix-like host.
            string bin = Path.Combine(DrivesFolder, "bin"), log = Path.Combine(DrivesFolder, "explorer.log");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "explorer"), "#!/bin/sh\necho \"$@\" > '" + log + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer")).WaitForExit();
            string path = System.Environment.GetEnvironmentVariable("PATH");
            System.Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            // PATH is restored in finally so that a failing Ui.Run does not leave the script in
            // front for later tests.
            try
            {
                Ui.Run(() =>
                {
                    FormApplication form = ShowMainWindow();
                    Get<ContextMenuStrip>(Find<DriveElement>(form, "driveelementD"), "contextmenuMenu").Items["menuOpenWE"].PerformClick();
                    Get<ContextMenuStrip>(Find<DriveElement>(form, "driveelementE"), "contextmenuMenu").Items["menuOpenWE"].PerformClick();
                    Ui.Pump(() => File.Exists(log) && Ui.Dialogs.Count > 0);
                });
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("PATH", path);
            }
            // The log holds only D:, and the only dialog is the no-disc message for E, so E's
            // click started nothing.
            Assert.Equal("D:", File.ReadAllText(log).Trim());
            Assert.Equal("FormMessage: There is no disc in drive E:. | Empty drive", Ui.Dialogs.Single());
        }

        [Fact]
        public void InformationListsTheDrivesAndTheDoorStatus()
        {
            Ui.Run(() =>
            {
                // E is ejected first so that its door status reads Ejected. Cleared of anything
                // that eject raised.
                Program.DriveControl.EjectSync('E', CommunicationInterface.IOCTL);
                Ui.Dialogs.Clear();
                FormInformation form = new FormInformation('E');
                form.Show();
                ListView list = Find<ListView>(form, "listviewInformation");
                // The list fills and OK becomes enabled after the form loads its data.
                Ui.Pump(() => list.Items.Count > 0 && Find<Button>(form, "buttonOK").Enabled);

                Assert.Equal(new[] { "D:", "E:" }, Find<ComboBox>(form, "comboboxDrives").Items.Cast<object>().Select(item => item.ToString()));
                Assert.Equal("2 CD/DVD-Rom drives found.", Find<Label>(form, "labelContain").Text);
                // Last is used because several rows may carry the Door Status text. With E
                // selected, the last one must read Ejected.
                Assert.Equal("Ejected", list.Items.Cast<ListViewItem>().Last(item => item.Text == "Door Status").SubItems[1].Text);
                Assert.Equal("False", list.Items.Cast<ListViewItem>().Single(item => item.Text == "Media Loaded").SubItems[1].Text);
                Assert.Equal("", list.Items.Cast<ListViewItem>().Single(item => item.Text == "Volume Name").SubItems[1].Text);

                // After E's folder is removed and the form refreshes, the count switches to the
                // singular. The rows then describe D: closed, with volume name DISC_D.
                RemoveDrive('E');
                Find<Button>(form, "buttonRefresh").PerformClick();
                Ui.Pump(() => Find<Button>(form, "buttonOK").Enabled);
                Assert.Equal("1 CD/DVD-Rom drive found.", Find<Label>(form, "labelContain").Text);
                Assert.Equal("Closed", list.Items.Cast<ListViewItem>().Last().SubItems[1].Text);
                Assert.Equal("DISC_D", list.Items.Cast<ListViewItem>().Single(item => item.Text == "Volume Name").SubItems[1].Text);
            });
        }
    }
}
