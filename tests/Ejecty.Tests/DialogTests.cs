/*
 * Drives the settings and help forms through their private controls and handlers inside Ui.Run.
 * The tests check what is saved to Settings, what is written under the per-user Run key, and what
 * the help form shows before and after its Activate button is pressed.
 */
using System.Linq;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Forms;
using Ejecty.Properties;
using Jalnolio.Library.Licensing;
using Microsoft.Win32;
using Xunit;

namespace Ejecty.Tests
{
    public class DialogTests : ProgramTest
    {
        /// <summary>
        /// The value named "Ejecty" under this key is the Windows startup entry that the settings
        /// form writes and removes.
        /// </summary>
        private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Shows the form without blocking and pumps messages for a short time before handing it
        /// back, so callers can read and set its controls.
        /// </summary>
        private static FormSettings ShowSettings()
        {
            FormSettings form = new FormSettings();
            form.Show();
            Ui.Pump(null, 100);
            return form;
        }

        [Fact]
        public void SettingsAreSavedReadBackAndWriteTheStartupEntry()
        {
            Ui.Run(() =>
            {
                FormSettings form = ShowSettings();
                // On a fresh start, Hybrid is the application mode.
                Assert.True(Get<RadioButton>(form, "rbApplicationHybrid").Checked);
                Get<CheckBox>(form, "checkboxWindowsStartup").Checked = true;
                Get<ComboBox>(form, "comboboxSystemTrayClick").SelectedIndex = 7;
                Get<RadioButton>(form, "rbApplicationResident").Checked = true;
                Get<CheckBox>(form, "checkboxHotKeys").Checked = false;
                Get<CheckBox>(form, "checkboxNotificationOperation").Checked = false;
                Get<RadioButton>(form, "rbTransmissionSync").Checked = true;
                Get<RadioButton>(form, "rbCommunicationMCI").Checked = true;
                // Calling the OK handler directly runs the same save as a click, without needing a
                // modal loop.
                Call(form, "buttonOK_Click", null, System.EventArgs.Empty);

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Reload rereads the stored settings, so these assertions show what was persisted
                // rather than what is held in memory.
                Settings.Default.Reload();
                Assert.Equal(7, Settings.Default.SystemTrayIconClick);
                Assert.Equal(ApplicationMode.Resident, Settings.Default.ApplicationMode);
                Assert.False(Settings.Default.HotKeys);
                Assert.False(Settings.Default.NotificationOperation);
                // This box was never touched, so it keeps its default.
                Assert.True(Settings.Default.NotificationDiskDetection);
                Assert.Equal(Transmissions.Synchronous, Settings.Default.Transmission);
                Assert.Equal(CommunicationInterface.MCI, Settings.Default.CommunicationInterface);
                // Resident mode was chosen, so the startup entry ends with the /RESIDENT switch
                // after the quoted executable path.
                Assert.EndsWith("\" /RESIDENT", (string)Registry.CurrentUser.OpenSubKey(RunKey).GetValue("Ejecty"));

                form = ShowSettings();
                Assert.True(Get<CheckBox>(form, "checkboxWindowsStartup").Checked);
                Assert.Equal(7, Get<ComboBox>(form, "comboboxSystemTrayClick").SelectedIndex);
                Assert.True(Get<RadioButton>(form, "rbCommunicationMCI").Checked);
                Get<CheckBox>(form, "checkboxWindowsStartup").Checked = false;
                Call(form, "buttonOK_Click", null, System.EventArgs.Empty);
                // With startup unchecked, saving removes the value from the Run key.
                Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("Ejecty"));
            });
        }

        [Fact]
        public void HelpShowsTheLicenceAndUsageAndActivationIsRefused()
        {
            Ui.Run(() =>
            {
                FormResources form = new FormResources();
                form.Show();
                Assert.Contains("Not licensed", string.Join("|", form.Controls.Cast<Control>().Select(control => control.Text)));
                Assert.Contains("/EJECT target", form.Controls.OfType<TextBox>().Single().Text);

                // The activation dialog has no way to close with OK (its Activate button only sets
                // a status text), so the licence status stays where it was.
                form.Controls.OfType<Controls.IceButton>().Single(button => button.Text == "Activate").PerformClick();
                Assert.StartsWith("FormActivation", Ui.Dialogs.Single());
                Assert.NotEqual(LicenseStatus.Licensed, Program.LicensingProvider.Status);
            });
        }
    }
}
