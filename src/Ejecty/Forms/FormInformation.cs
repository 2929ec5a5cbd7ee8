/*
 * Shows a dialog listing the optical drives known to Program.DriveInformation and, for the one
 * picked in the combo box, a table of its WMI Win32_CDROMDrive properties plus its door status.
 * Choosing a drive first validates it. A valid drive starts a BackgroundWorker that runs the WMI
 * query off the UI thread and hands the first match back through ReportProgress, where the rows
 * are added. The completion handler appends the door status and restores the controls. The list
 * view's BeginUpdate is called before the worker starts and EndUpdate in the completion handler,
 * so both ends must stay paired.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Text;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Controls;
using Ejecty.Library;

namespace Ejecty.Forms
{
    public class FormInformation : Form
    {
        #region Local member

        /// <summary>
        /// Shared by every query: DoWork overwrites the query string and reassigns it to the
        /// searcher on each run.
        /// </summary>
        private ManagementObjectSearcher mngObjectSearcher;
        private ObjectQuery mngQuery;

        #endregion

        #region Designer member

        private IContainer components;
        private ComboBox comboboxDrives;
        private ListView listviewInformation;
        private ColumnHeader columnheaderName;
        private ColumnHeader columnheaderValue;
        private ToolTip tooltipInfo;
        private Label labelContain;
        private IceButton buttonRefresh;
        private IceButton buttonCopy;
        private BackgroundWorker bworkerDrives;
        private ProgressBar progbarWorder;
        private IceButton buttonOK;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// The WMI objects are created here, before the public constructor calls PrepareDrives,
        /// because selecting a drive there can start a query that uses them.
        /// </summary>
        private FormInformation()
        {
            this.InitializeComponent();
            this.mngObjectSearcher = new ManagementObjectSearcher();
            this.mngQuery = new ObjectQuery();
        }

        public FormInformation(char drive) : this()
        {
            this.PrepareDrives(drive);
        }

        /// <summary>
        /// Disposes the searcher on finalization too; Dispose only disposes it when components is
        /// non-null.
        /// </summary>
        ~FormInformation()
        {
            this.mngObjectSearcher.Dispose();
        }

        #endregion

        #region User interface interaction

        private void FormInformation_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An invalid drive triggers a full refresh, which rebuilds the list and selects the first
        /// drive, and that selection re-enters this handler.
        /// </summary>
        private void comboboxDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = (DriveItem)comboboxDrives.SelectedItem;
            var state = DriveStates.DriveValidationProcess(item.Drive, this, true);

            if (state)
            {
                this.RetriveCDRomDriveInformation(item.DriveLetter);
            }
            else
            {
                this.buttonRefresh.PerformClick();
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Each row is copied as one "Name: Value" line, for example "Drive: D:".
            if (this.listviewInformation.Items.Count == 0) return;

            StringBuilder data = new StringBuilder();

            foreach (ListViewItem item in this.listviewInformation.Items)
            {
                data.AppendLine(string.Format("{0}: {1}",
                    item.SubItems[0].Text,
                    item.SubItems[1].Text));
            }

            Clipboard.SetText(data.ToString());
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            Program.DriveInformation.Refresh();
            // '\0' makes PrepareDrives select the first drive in the rebuilt list.
            PrepareDrives('\0');
        }

        #endregion

        #region Methods

        private void PrepareDrives(char drive)
        {
            this.ClearControls();

            // With no drives, the list shows a single row whose name cell is empty and whose value
            // is the "NoDrive" text, and the drive controls are disabled.
            if (Program.DriveInformation.Count == 0)
            {
                this.listviewInformation.Items.Add(
                    new ListViewItem(new string[]{

                    string.Empty,
                    Program.TextsResource.GetText(this, "NoDrive")
                }));
                this.ChangeUIState(false);
            }
            else
            {
                this.ChangeUIState(true);
                this.comboboxDrives.BeginUpdate();

                foreach (char letter in Program.DriveInformation.Drives)
                {
                    this.comboboxDrives.Items.Add(new DriveItem(letter));
                }

                this.comboboxDrives.EndUpdate();

                // Setting SelectedIndex raises SelectedIndexChanged, which starts the query for
                // that drive.
                if (drive == '\0')
                {
                    this.comboboxDrives.SelectedIndex = 0;
                }
                else
                {
                    // If the requested drive is not in the list, IndexOf returns -1, which leaves
                    // nothing selected.
                    this.comboboxDrives.SelectedIndex = Program.DriveInformation.Drives.IndexOf(drive);
                }
            }

            // The suffix pluralises the count: 1 drive gives "", 3 drives give "s", and 0 drives
            // also give "".
            this.labelContain.Text = Program.TextsResource.GetTextFormatted(
                this, "PromptDrives",
                Program.DriveInformation.Count,
                (Program.DriveInformation.Count > 1 ? "s" : string.Empty));
        }

        private void ClearControls()
        {
            this.comboboxDrives.Items.Clear();
            this.listviewInformation.Items.Clear();
        }

        private void ChangeUIState(bool enable)
        {
            this.buttonCopy.Enabled = enable;
            this.comboboxDrives.Enabled = enable;
            this.listviewInformation.Enabled = enable;
        }

        private void RetriveCDRomDriveInformation(string driveLetter)
        {
            // List updates stay suspended until bworkerDrives_RunWorkerCompleted calls EndUpdate.
            this.listviewInformation.BeginUpdate();
            this.listviewInformation.Items.Clear();

            // The combo box and Refresh are disabled while the worker runs, because RunWorkerAsync
            // throws if the worker is already busy and the completion handler reads the current
            // selection. OK is disabled so the dialog cannot close mid-query.
            this.ChangeUIState(false);
            this.buttonRefresh.Enabled = false;
            this.buttonOK.Enabled = false;
            this.progbarWorder.Visible = true;

            this.bworkerDrives.RunWorkerAsync(driveLetter);
        }

        private void bworkerDrives_DoWork(object sender, DoWorkEventArgs e)
        {
            // Escapes backslashes and single quotes so the letter fits inside the quoted WQL
            // string literal. A null argument becomes an empty string.
            string driveLetter = ((string)e.Argument ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            this.mngQuery.QueryString = "SELECT * FROM Win32_CDROMDrive WHERE Drive='" + driveLetter + "'";
            this.mngObjectSearcher.Query = this.mngQuery;

            using (ManagementObjectCollection collection = this.mngObjectSearcher.Get())
            using (ManagementObjectCollection.ManagementObjectEnumerator iterator = collection.GetEnumerator())
            {
                // Only the first matching drive is reported.
                if (iterator.MoveNext())
                {
                    // Passing the object through ReportProgress moves the row building onto the UI
                    // thread.
                    this.bworkerDrives.ReportProgress(0, iterator.Current);
                }
            }
        }

        private  void bworkerDrives_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var item = e.UserState as ManagementBaseObject;

            this.AddInformationItem("Drive", item, "Drive");
            this.AddInformationItem("Name", item, "Name");
            this.AddInformationItem("Caption", item, "Caption");
            this.AddInformationItem("Description", item, "Description");
            this.AddInformationItem("ID", item, "Id");
            this.AddInformationItem("Manufacturer", item, "Manufacturer");
            this.AddInformationItem("Media Type", item, "MediaType");
            this.AddInformationItem("Device ID", item, "DeviceID");
            this.AddInformationItem("Media Loaded", item, "MediaLoaded");
            this.AddInformationItem("Volume Name", item, "VolumeName");
            this.AddInformationItem("Volume Serial Number", item, "VolumeSerialNumber");
            this.AddInformationItem("Size", item, "Size");
            this.AddInformationItem("Status", item, "Status");
        }

        private void bworkerDrives_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var item = (DriveItem)this.comboboxDrives.SelectedItem;

            this.AddExtraInformation(item.Drive);
            
            this.listviewInformation.EndUpdate();

            this.ChangeUIState(true);
            this.buttonRefresh.Enabled = true;
            this.buttonOK.Enabled = true;
            this.progbarWorder.Visible = false;

            // A failed query is told the user as any unexpected error is.
            if (e.Error != null) Application.OnThreadException(e.Error);
        }

        /// <summary>
        /// Adds one row using the given display name. A null property value shows as an empty cell.
        /// </summary>
        private void AddInformationItem(string name, ManagementBaseObject item, string propertyName)
        {
            object searchItem = item.Properties[propertyName].Value;
            this.listviewInformation.Items.Add(new ListViewItem(new string[]
            {
                name, searchItem != null ? searchItem.ToString() : string.Empty
            }));
        }

        /// <summary>
        /// Adds a final "Door Status" row. Loaded shows the same "Closed" text as Closed, and any
        /// status without a case keeps the empty string.
        /// </summary>
        private void AddExtraInformation(char drive)
        {
            string value = string.Empty;

            switch (Program.DriveInformation.GetDriveStatus(drive))
            {
                case DriveOperationStatus.Unknown:
                    value = "Unknown";
                    break;
                case DriveOperationStatus.Closed:
                    value = "Closed";
                    break;
                case DriveOperationStatus.Ejected:
                    value = "Ejected";
                    break;
                case DriveOperationStatus.Loaded:
                    value = "Closed";
                    break;

            }

            this.listviewInformation.Items.Add(new ListViewItem(new string[]
            {
                "Door Status", value
            }));
        }

        /// <summary>
        /// Shows the dialog modally and disposes it once it closes. The default '\0' selects the
        /// first drive.
        /// </summary>
        public static void ShowInformation(IWin32Window owner, char drive = '\0')
        {
            FormInformation form = new FormInformation(drive);
            form.ShowDialog(owner);
            form.Dispose();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.mngObjectSearcher.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.buttonRefresh = new IceButton();
            this.labelContain = new Label();
            this.buttonCopy = new IceButton();
            this.listviewInformation = new ListView();
            this.columnheaderName = new ColumnHeader();
            this.columnheaderValue = new ColumnHeader();
            this.comboboxDrives = new ComboBox();
            this.buttonOK = new IceButton();
            this.tooltipInfo = new ToolTip(this.components);
            this.bworkerDrives = new BackgroundWorker();
            this.progbarWorder = new ProgressBar();
            GroupBox groupboxMain = new GroupBox();
            Label label2 = new Label();
            Label label1 = new Label();
            groupboxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupboxMain
            // 
            groupboxMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupboxMain.Controls.Add(this.buttonRefresh);
            groupboxMain.Controls.Add(this.labelContain);
            groupboxMain.Controls.Add(this.buttonCopy);
            groupboxMain.Controls.Add(this.listviewInformation);
            groupboxMain.Controls.Add(label2);
            groupboxMain.Controls.Add(label1);
            groupboxMain.Controls.Add(this.comboboxDrives);
            groupboxMain.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupboxMain.ForeColor = Color.Black;
            groupboxMain.Location = new Point(12, 12);
            groupboxMain.Name = "groupboxMain";
            groupboxMain.Size = new Size(510, 310);
            groupboxMain.TabIndex = 0;
            groupboxMain.TabStop = false;
            groupboxMain.Text = "CD/DVD-Rom drives information";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.ActiveColor = Color.FromArgb(255, 194, 14);
            this.buttonRefresh.ActiveFontColor = Color.FromArgb(244, 122, 0);
            this.buttonRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonRefresh.Image = Ejecty.Properties.Resources.Refresh_16;
            this.buttonRefresh.Location = new Point(468, 84);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(26, 26);
            this.buttonRefresh.SpaceImage = 0;
            this.buttonRefresh.SpaceText = 0;
            this.buttonRefresh.TabIndex = 6;
            this.tooltipInfo.SetToolTip(this.buttonRefresh, "Refresh drives list");
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // labelContain
            // 
            this.labelContain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelContain.AutoEllipsis = true;
            this.labelContain.Location = new Point(111, 57);
            this.labelContain.Name = "labelContain";
            this.labelContain.Size = new Size(383, 14);
            this.labelContain.TabIndex = 5;
            // 
            // buttonCopy
            // 
            this.buttonCopy.ActiveColor = Color.FromArgb(255, 194, 14);
            this.buttonCopy.ActiveFontColor = Color.FromArgb(244, 122, 0);
            this.buttonCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCopy.Image = Ejecty.Properties.Resources.Copy_16;
            this.buttonCopy.Location = new Point(436, 84);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new Size(26, 26);
            this.buttonCopy.SpaceImage = 1;
            this.buttonCopy.SpaceText = 0;
            this.buttonCopy.TabIndex = 4;
            this.tooltipInfo.SetToolTip(this.buttonCopy, "Copy information to Windows Clipboard");
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
            // 
            // listviewInformation
            // 
            this.listviewInformation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listviewInformation.Columns.AddRange(new ColumnHeader[] {
                this.columnheaderName,
                this.columnheaderValue});
            this.listviewInformation.FullRowSelect = true;
            this.listviewInformation.GridLines = true;
            this.listviewInformation.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listviewInformation.Location = new Point(20, 116);
            this.listviewInformation.MultiSelect = false;
            this.listviewInformation.Name = "listviewInformation";
            this.listviewInformation.Size = new Size(474, 176);
            this.listviewInformation.TabIndex = 3;
            this.listviewInformation.UseCompatibleStateImageBehavior = false;
            this.listviewInformation.View = View.Details;
            // 
            // columnheaderName
            // 
            this.columnheaderName.Text = "Name";
            this.columnheaderName.Width = 144;
            // 
            // columnheaderValue
            // 
            this.columnheaderValue.Text = "Value";
            this.columnheaderValue.Width = 295;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(17, 97);
            label2.Name = "label2";
            label2.Size = new Size(74, 14);
            label2.TabIndex = 2;
            label2.Text = "Information:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(17, 34);
            label1.Name = "label1";
            label1.Size = new Size(43, 14);
            label1.TabIndex = 0;
            label1.Text = "Drives:";
            // 
            // comboboxDrives
            // 
            this.comboboxDrives.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboboxDrives.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.comboboxDrives.FormattingEnabled = true;
            this.comboboxDrives.Location = new Point(20, 53);
            this.comboboxDrives.Name = "comboboxDrives";
            this.comboboxDrives.Size = new Size(71, 24);
            this.comboboxDrives.TabIndex = 1;
            this.comboboxDrives.SelectedIndexChanged += new EventHandler(this.comboboxDrives_SelectedIndexChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.ActiveColor = Color.FromArgb(190, 180, 226);
            this.buttonOK.ActiveFontColor = Color.Black;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(429, 336);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.SpaceImage = 0;
            this.buttonOK.SpaceText = 0;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // bworkerDrives
            // 
            this.bworkerDrives.WorkerReportsProgress = true;
            this.bworkerDrives.DoWork += new DoWorkEventHandler(this.bworkerDrives_DoWork);
            this.bworkerDrives.ProgressChanged += new ProgressChangedEventHandler(this.bworkerDrives_ProgressChanged);
            this.bworkerDrives.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bworkerDrives_RunWorkerCompleted);
            // 
            // progbarWorder
            // 
            this.progbarWorder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.progbarWorder.Location = new Point(23, 341);
            this.progbarWorder.MarqueeAnimationSpeed = 60;
            this.progbarWorder.Name = "progbarWorder";
            this.progbarWorder.Size = new Size(147, 16);
            this.progbarWorder.Style = ProgressBarStyle.Marquee;
            this.progbarWorder.TabIndex = 2;
            this.progbarWorder.Visible = false;
            // 
            // FormInformation
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(534, 371);
            this.Controls.Add(this.progbarWorder);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(groupboxMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 350);
            this.Name = "FormInformation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CD/DVD-Rom Drives Information";
            this.Load += new EventHandler(this.FormInformation_Load);
            groupboxMain.ResumeLayout(false);
            groupboxMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Drive item

        /// <summary>
        /// Combo box entry that keeps the drive character for status lookups and the display string
        /// from LetterManagement, which ToString returns so the combo box shows it.
        /// </summary>
        private class DriveItem
        {
            public DriveItem(char drive)
            {
                this.Drive = drive;
                this.DriveLetter = LetterManagement.GetDriveLetter(drive, false);
            }

            public override string ToString()
            {
                return this.DriveLetter;
            }

            public char Drive { get; private set; }

            public string DriveLetter { get; private set; }
        }

        #endregion
    }
}
