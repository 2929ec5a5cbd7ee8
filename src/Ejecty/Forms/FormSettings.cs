/*
 * Moves the startup Run entry and the saved application settings between storage and the settings
 * dialog in both directions. FormSettings_Load fills each control from Settings.Default and
 * records whether a Run value named after the product exists under the current user's key.
 * buttonOK_Click reads the controls in the same groups: it updates the Run value first, then
 * copies the rest into Settings.Default and saves. The isStartupSetted field links the two
 * handlers, so the registry changes only when the checkbox differs from the recorded state. If no
 * tray-click action is selected, OK warns and returns before the settings are saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ejecty.Controls;
using Ejecty.Properties;
using Microsoft.Win32;

namespace Ejecty.Forms {
    public partial class FormSettings : Form {

        /// <summary>
        /// Records whether the Run value exists, read at load and kept by OK, so OK only writes or
        /// deletes it when the checkbox differs from that state.
        /// </summary>
        private bool isStartupSetted;
        /// <summary>
        /// Relative to HKEY_CURRENT_USER; the value under this key is named after
        /// Application.ProductName.
        /// </summary>
        private const string REGISTRYPATH = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        public FormSettings() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads, before it is first shown; the checked and selected states of
        /// every option control are set here from stored values, not in the designer.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e) {
            // Run on startup
            RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(REGISTRYPATH);
            // Only the value name is checked, so an existing entry counts as set whatever command
            // line it holds.
            isStartupSetted = RegKey.GetValueNames().Contains(Application.ProductName);
            RegKey.Close();
            checkboxWindowsStartup.Checked = isStartupSetted;

            // System tray icon click
            switch (Settings.Default.SystemTrayIconClick) {
                // Combo items are listed in the same order as the stored numbers, so a stored 3
                // selects "Eject default drive". Any value outside 0 to 9 leaves nothing selected,
                // and OK then refuses to save.
                case 0: comboboxSystemTrayClick.SelectedIndex = 0; break;
                case 1: comboboxSystemTrayClick.SelectedIndex = 1; break;
                case 2: comboboxSystemTrayClick.SelectedIndex = 2; break;
                case 3: comboboxSystemTrayClick.SelectedIndex = 3; break;
                case 4: comboboxSystemTrayClick.SelectedIndex = 4; break;
                case 5: comboboxSystemTrayClick.SelectedIndex = 5; break;
                case 6: comboboxSystemTrayClick.SelectedIndex = 6; break;
                case 7: comboboxSystemTrayClick.SelectedIndex = 7; break;
                case 8: comboboxSystemTrayClick.SelectedIndex = 8; break;
                case 9: comboboxSystemTrayClick.SelectedIndex = 9; break;
                default: comboboxSystemTrayClick.SelectedIndex = -1; break;
            }

            // Application mode
            switch (Settings.Default.ApplicationMode) {
                // A mode not listed here leaves all three buttons unchecked; OK then writes
                // nothing for the mode, so the stored value stays as it was.
                case Components.ApplicationMode.Hybrid: rbApplicationHybrid.Checked = true; break;
                case Components.ApplicationMode.Master: rbApplicationMaster.Checked = true; break;
                case Components.ApplicationMode.Resident: rbApplicationResident.Checked = true; break;
            }

            // Hot Keys
            if (Settings.Default.HotKeys) {
                this.checkboxHotKeys.Checked = true;
            } else {
                this.checkboxHotKeys.Checked = false;
            }

            // Notifications
            if (Settings.Default.NotificationOperation) {
                this.checkboxNotificationOperation.Checked = true;
            } else {
                this.checkboxNotificationOperation.Checked = false;
            }
            if (Settings.Default.NotificationDiskDetection) {
                this.checkboxNotificationDiskDetection.Checked = true;
            } else {
                this.checkboxNotificationDiskDetection.Checked = false;
            }

            // Transmission
            switch (Settings.Default.Transmission) {
                // Same pattern as the mode: an unlisted value leaves both buttons clear, and OK
                // keeps the stored setting.
                case Components.Transmissions.Asynchronous: this.rbTransmissionAsync.Checked = true; break;
                case Components.Transmissions.Synchronous: this.rbTransmissionSync.Checked = true; break;
            }

            //Communication
            switch (Settings.Default.CommunicationInterface) {
                case Components.CommunicationInterface.IOCTL: this.rbCommunicationIOCTL.Checked = true; break;
                case Components.CommunicationInterface.MCI: this.rbCommunicationMCI.Checked = true; break;
            }
        }

        /// <summary>
        /// Handles the "?" link beside the startup note on the General tab by switching to the
        /// Application tab, where Resident mode is described.
        /// </summary>
        private void linklabelResident_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            this.tabcontrolSettings.SelectedTab = this.tabpageApplication;
        }

        /// <summary>
        /// Opens the Run key with write access. Only a checkbox state that differs from
        /// isStartupSetted reaches the registry: a delete when it was set and is now cleared, a
        /// write when it was clear and is now checked.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            // Run on startup
            RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(REGISTRYPATH, true);
            if (isStartupSetted) {
                if (this.checkboxWindowsStartup.Checked == false) {
                    // Passing false avoids an exception when the value is already gone.
                    RegKey.DeleteValue(Application.ProductName, false);
                }
            } else {
                if (this.checkboxWindowsStartup.Checked == true) {
                    // Stores the executable path in quotes, so a path with spaces stays one token,
                    // followed by the /RESIDENT switch that starts the program in Resident mode.
                    RegKey.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\" /RESIDENT", RegistryValueKind.String);
                }
            }
            RegKey.Close();
            // The entry now matches the checkbox, also when the combo box check returns early.
            isStartupSetted = this.checkboxWindowsStartup.Checked;

            // System tray icon click
            switch (this.comboboxSystemTrayClick.SelectedIndex) {
                // Each index maps straight to the same stored number; index -1, meaning nothing is
                // selected, falls through to the default branch.
                case 0: Settings.Default.SystemTrayIconClick = 0; break;
                case 1: Settings.Default.SystemTrayIconClick = 1; break;
                case 2: Settings.Default.SystemTrayIconClick = 2; break;
                case 3: Settings.Default.SystemTrayIconClick = 3; break;
                case 4: Settings.Default.SystemTrayIconClick = 4; break;
                case 5: Settings.Default.SystemTrayIconClick = 5; break;
                case 6: Settings.Default.SystemTrayIconClick = 6; break;
                case 7: Settings.Default.SystemTrayIconClick = 7; break;
                case 8: Settings.Default.SystemTrayIconClick = 8; break;
                case 9: Settings.Default.SystemTrayIconClick = 9; break;
                default:
                    // Returning here skips Save and leaves DialogResult unset, so the dialog stays
                    // open with the combo box focused.
                    MessageBox.Show("Please select a action for Ejecty icon click.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.comboboxSystemTrayClick.Focus();
                    return; // leave method prematurely
            }

            // Application Mode
            if (rbApplicationHybrid.Checked) {
                // If none of the three buttons is checked, the stored mode is left unchanged.
                Settings.Default.ApplicationMode = Components.ApplicationMode.Hybrid;
            } else if (rbApplicationMaster.Checked) {
                Settings.Default.ApplicationMode = Components.ApplicationMode.Master;
            } else if (rbApplicationResident.Checked) {
                Settings.Default.ApplicationMode = Components.ApplicationMode.Resident;
            }

            // Hot Keys
            if (checkboxHotKeys.Checked) {
                Settings.Default.HotKeys = true;
            } else {
                Settings.Default.HotKeys = false;
            }

            // Notifications
            if (checkboxNotificationOperation.Checked) {
                Settings.Default.NotificationOperation = true;
            } else {
                Settings.Default.NotificationOperation = false;
            }
            if (checkboxNotificationDiskDetection.Checked) {
                Settings.Default.NotificationDiskDetection = true;
            } else {
                Settings.Default.NotificationDiskDetection = false;
            }

            // Transmission
            if (rbTransmissionAsync.Checked) {
                Settings.Default.Transmission = Components.Transmissions.Asynchronous;
            } else if (rbTransmissionSync.Checked) {
                Settings.Default.Transmission = Components.Transmissions.Synchronous;
            }

            // Communication
            if (rbCommunicationIOCTL.Checked) {
                Settings.Default.CommunicationInterface = Components.CommunicationInterface.IOCTL;
            } else if(rbCommunicationMCI.Checked) {
                Settings.Default.CommunicationInterface = Components.CommunicationInterface.MCI;
            }

            // Close form and set dialog result
            Settings.Default.Save();
            // Save runs before DialogResult is assigned. Assigning it closes a form shown modally
            // and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
