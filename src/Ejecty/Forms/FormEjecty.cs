using Ejecty.Components;
using Ejecty.Controls;
using Ejecty.Library;
using Ejecty.Library.Detectors;
using Ejecty.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Ejecty.Forms
{
	/// <summary>
	/// Form Ejecty application.
	/// </summary>
	public class FormEjecty : Form
	{
		private const int CS_DROPSHADOW = 0x20000;
		private const int WM_DEVICECHANGE = 0x0219;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public FormEjecty()
		{
			InitializeComponent();

			// The menus are built from the current drive information before the refresh and
			// detector handlers are attached. Later changes rebuild them through
			// DriveInformation_Refreshed.
			this.CallRelatedDriveFunctions();

			DefaultDriveManagement.DefaultDriveChanged += new EventHandler(this.DefaultDriveManagement_DefaultDriveChanged);
			Program.DriveInformation.Refreshed += new EventHandler(this.DriveInformation_Refreshed);
			Program.DriveInformation.RefreshFinal += new EventHandler(this.DriveInformation_RefreshFinal);
			Program.DriveDetector.DeviceConnected += new DriveDetectorEventHandler(this.DriveDetector_DeviceConnected);
			Program.DriveDetector.DeviceDisconnected += new DriveDetectorEventHandler(this.DriveDetector_DeviceDisconnected);

			// Reading Handle creates the window handle if it does not exist yet, so the hotkey
			// manager receives a valid window to register against before Load runs.
			HotKeyManagement.CreateInstance(this.Handle);
			HotKeyManagement.Instance.HotKeyPressed += this.HotKeyManagement_HotKeyPressed;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Gets the <see cref="T:CreateParams" /> required to create the handle. This property cannot be overridden.
		/// </summary>
		/// <returns>A <see cref="T:CreateParams" /> that is required to create the handle for the control.</returns>
		///
		protected override CreateParams CreateParams
		{
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams formCreateParams = base.CreateParams;
				// This class style gives the borderless window a drop shadow.
				formCreateParams.ClassStyle |= CS_DROPSHADOW;
				return formCreateParams;
			}
		}

		#endregion Properties

		#region Form Events

		/// <summary>
		/// Form load.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void FormEjecty_Load(object sender, EventArgs e)
		{
			// The renderer is set for all tool strips in the application, including both context
			// menus.
			ToolStripManager.Renderer = new Library.UI.SolidStripsRenderer.SolidStripsRenderer();

			// Hybrid mode both shows the application form and shows the tray icon. Master shows only
			// the form, and Resident shows only the icon.
			if (Program.CurrentApplicationMode == ApplicationMode.Master || Program.CurrentApplicationMode == ApplicationMode.Hybrid)
			{
				Kernel.ShowFormApplication(this);
			}

			if (Program.CurrentApplicationMode == ApplicationMode.Resident || Program.CurrentApplicationMode == ApplicationMode.Hybrid)
			{
				this.notifyiconEjecty.Visible = true;
			}

			// Prepare runs on every load, and again after each final refresh.
			DefaultDriveManagement.Prepare(this);

			// The designer gives the default-drive items no text. Their text is set here, after
			// Prepare, and again whenever the default drive changes.
			Supplier.SetDefaultDriveMenuText(this.menuitemEjectDefault, this.menuitemCloseDefault);
			HotKeyManagement.HotKeysPreparation();
		}

		/// <summary>
		/// Form shown.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void FormEjecty_Shown(object sender, EventArgs e)
		{
			// Master and Hybrid hide the form as soon as it is shown. Resident keeps it visible for
			// one second before hiding it.
			if (Program.CurrentApplicationMode == ApplicationMode.Master || Program.CurrentApplicationMode == ApplicationMode.Hybrid)
			{
				this.Hide();
			}
			else if (Program.CurrentApplicationMode == ApplicationMode.Resident)
			{
				Timer t = new Timer();
				t.Tick += new EventHandler((object senderTimer, EventArgs eTimer) =>
				{
					// The timer is stopped on its first tick, so the hide runs once.
					t.Stop();
					this.Hide();
				});
				// One second is 1000 ms.
				t.Interval = (int)TimeSpan.FromSeconds(1).TotalMilliseconds;
				t.Start();
			}

			// The licence notice follows the hide decision, so it runs after the form has been
			// shown once.
			ApplyLicense();
		}

		/// <summary>
		/// Form closing.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void FormEjecty_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The handler is detached before the instance is disposed, so no hotkey callback
			// reaches this form during shutdown.
			HotKeyManagement.Instance.HotKeyPressed -= this.HotKeyManagement_HotKeyPressed;
			HotKeyManagement.Instance.Dispose();
			// The tray icon is hidden while the message loop still runs; Mono removes an icon still
			// shown from the finalizer, which then waits for a message that never comes.
			this.notifyiconEjecty.Visible = false;
		}

		/// <summary>
		/// Evaluates window messages.
		/// </summary>
		/// <param name="m">Form message struct</param>
		///
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first. Device-change messages are then passed on to the
			// detector, which raises DeviceConnected and DeviceDisconnected for this form.
			base.WndProc(ref m);

			if (m.Msg == WM_DEVICECHANGE)
			{
				Program.DriveDetector.WndProc(ref m);
			}
		}

		#endregion Form Events

		#region Control Events

		/// <summary>
		/// Notify icon mouse click.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void notifyiconEjecty_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The values 1 to 9 pick the single-click action. Any other value does nothing
				// here, and 0 is handled by the double-click handler instead.
				switch (Settings.Default.SystemTrayIconClick)
				{
					case 1:
						Kernel.ShowFormApplication(this);
						break;
					case 2:
						this.contextmenuDrives.Show(Control.MousePosition);
						break;
					case 3:
						Library.ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Eject, this);
						break;
					case 4:
						Library.ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Close, this);
						break;
					case 5:
						Library.ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Eject, this);
						break;
					case 6:
						Library.ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Close, this);
						break;
					case 7:
						Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.LoadedDrives, DriveOperationType.Eject, this);
						break;
					case 8:
						// ClosedDrives backs "empty drives", the same list used by
						// menuitemEjectEmpty_Click.
						Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.ClosedDrives, DriveOperationType.Eject, this);
						break;
					case 9:
						Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.EjectedDrives, DriveOperationType.Close, this);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Notify icon double click.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void notifyiconEjecty_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double-click opens the application only when the single-click setting is 0, so it
			// does not repeat a single-click action.
			if (e.Button == MouseButtons.Left && Settings.Default.SystemTrayIconClick == 0)
			{
				Kernel.ShowFormApplication(this);
			}
		}

		/// <summary>
		/// Show application menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemShow_Click(object sender, EventArgs e)
		{
			Kernel.ShowFormApplication(this);
		}

		/// <summary>
		/// Exit menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Eject default drive menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemEjectDefault_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Close default drive menu item click.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemCloseDefault_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Close, this);
		}

		/// <summary>
		/// Eject all drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemEjectAll_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Close all drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemCloseAll_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Close, this);
		}

		/// <summary>
		/// Eject loaded drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemEjectLoaded_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.LoadedDrives, DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Eject empty drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemEjectEmpty_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.ClosedDrives, DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Eject closed drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemEjectClosed_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.ClosedLoadedDrives, DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Close ejected drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemCloseEjected_Click(object sender, EventArgs e)
		{
			Library.ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.EjectedDrives, DriveOperationType.Close, this);
		}

		/// <summary>
		/// Reverse eject and close drives menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void menuitemReverseEjectClose_Click(object sender, EventArgs e)
		{
			// Both lists are fetched before the first operation runs. This way the close step gets
			// the list as it stood before the eject step moved any tray.
			var closedDrivesWas = Program.DriveInformation.ClosedLoadedDrives;
			var ejectedDrivesWas = Program.DriveInformation.EjectedDrives;

			Library.ControllerCaller.PerformOperationOnListDrives(closedDrivesWas, DriveOperationType.Eject, this);
			Library.ControllerCaller.PerformOperationOnListDrives(ejectedDrivesWas, DriveOperationType.Close, this);
		}

		/// <summary>
		/// Eject a drive menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveEject_Click(object sender, EventArgs e)
		{
			var senderMenuitemDrive = sender as ToolStripMenuItemDrive;
			if (senderMenuitemDrive == null)
			{
				return;
			}

			ControllerCaller.PerformStandardOperationOnDrive(senderMenuitemDrive.Drive, DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Close a drive menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveClose_Click(object sender, EventArgs e)
		{
			var senderMenuitemDrive = sender as ToolStripMenuItemDrive;
			if (senderMenuitemDrive == null)
			{
				return;
			}

			ControllerCaller.PerformStandardOperationOnDrive(senderMenuitemDrive.Drive, DriveOperationType.Close, this);
		}

		/// <summary>
		/// Eject indexed drive menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveIndexedEject_Click(object sender, EventArgs e)
		{
			var senderMenuitemDrive = sender as ToolStripMenuItemDrive;
			if (senderMenuitemDrive == null)
			{
				return;
			}

			// Drive is the position digit stored by CreateIndexedDriveMenuItem, not a letter. '1'
			// gives 1.0 - 1 = 0, the first entry in DriveInformation.
			int index = (int)(Char.GetNumericValue(senderMenuitemDrive.Drive) - 1);

			ControllerCaller.PerformStandardOperationOnDrive(Program.DriveInformation[index], DriveOperationType.Eject, this);
		}

		/// <summary>
		/// Close indexed drive menu item clicked.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveIndexedClose_Click(object sender, EventArgs e)
		{
			var senderMenuitemDrive = sender as ToolStripMenuItemDrive;
			if (senderMenuitemDrive == null)
			{
				return;
			}

			int index = (int)(Char.GetNumericValue(senderMenuitemDrive.Drive) - 1);

			ControllerCaller.PerformStandardOperationOnDrive(Program.DriveInformation[index], DriveOperationType.Close, this);
		}

		#endregion Control Events

		#region Detectors Events

		/// <summary>
		/// Drive device connected.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveDetector_DeviceConnected(object sender, DriveDetectorEventArgs e)
		{
			// A connected device means a disc arrived. Close is passed so the notice reads "Disk
			// Loaded" and the menu text includes the label.
			this.NoticeDiskDetection(e.Drive, DriveOperationType.Close);
			this.SetDrivesMenuText(e.Drive, DriveOperationType.Close);
		}

		/// <summary>
		/// Drive device disconnected.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveDetector_DeviceDisconnected(object sender, DriveDetectorEventArgs e)
		{
			// A disconnected device means the disc was removed. Eject is passed so the notice and
			// the menu text show the letter only.
			this.NoticeDiskDetection(e.Drive, DriveOperationType.Eject);
			this.SetDrivesMenuText(e.Drive, DriveOperationType.Eject);
		}

		#endregion Detectors Events

		#region Drive Events

		/// <summary>
		/// Drives refreshed.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveInformation_Refreshed(object sender, EventArgs e)
		{
			this.CallRelatedDriveFunctions();
		}

		/// <summary>
		/// Drives final refreshed.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DriveInformation_RefreshFinal(object sender, EventArgs e)
		{
			// The refreshed notice is shown only when Prepare returns false.
			if (!DefaultDriveManagement.Prepare(this))
			{
				this.NoticeDrivesRefreshed();
			}
		}

		#endregion Drive Events

		#region Default Drive Events

		/// <summary>
		/// Default drive changed.
		/// </summary>
		/// <param name="sender">Sender object of the event</param>
		/// <param name="e">Event data</param>
		///
		private void DefaultDriveManagement_DefaultDriveChanged(object sender, EventArgs e)
		{
			Supplier.SetDefaultDriveMenuText(this.menuitemEjectDefault, this.menuitemCloseDefault);
			this.NoticeDefaultDriveChanged();
		}

		#endregion Default Drive Events

		#region HotKey Events

		/// <summary>
		/// Hot key pressed.
		/// </summary>
		/// <param name="sender">Sender oibject of the event</param>
		/// <param name="e">Event data</param>
		///
		private void HotKeyManagement_HotKeyPressed(object sender, HotKeyManagement.HotKeyPressedEventArgs e)
		{
			switch (HotKeyManagement.DetermineRequest(e.HotKey))
			{
				case HotKeyManagement.HotKeyRequest.Eject:
					ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Eject, this);
					break;
				case HotKeyManagement.HotKeyRequest.Close:
					ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Close, this);
					break;
				case HotKeyManagement.HotKeyRequest.EjectAll:
					ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Eject, this);
					break;
				case HotKeyManagement.HotKeyRequest.CloseAll:
					ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Close, this);
					break;
				case HotKeyManagement.HotKeyRequest.Application:
					Kernel.ShowFormApplication(this);
					break;
			}
		}

		#endregion HotKey Events

		#region Notification

		/// <summary>
		/// Show default drive change notice.
		/// </summary>
		///
		private void NoticeDefaultDriveChanged()
		{
			string noticeMessage = string.Empty;

			// When a default drive is set, the message names its letter. Otherwise a cleared
			// message is shown.
			if (DefaultDriveManagement.IsSetted())
			{
				noticeMessage = Program.TextsResource.GetTextFormatted(this, "NoticeDefaultDriveChanged",
																		LetterManagement.GetDriveLetter(Settings.Default.DefaultDrive));
			}
			else
			{
				noticeMessage = Program.TextsResource.GetText(this, "NoticeDefaultDriveCleared");
			}

			// Ten seconds is 10000 ms.
			int balloonTime = (int)TimeSpan.FromSeconds(10).TotalMilliseconds;

			this.notifyiconEjecty.ShowBalloonTip(balloonTime,
				                                    Program.TextsResource.GetText(this, "NoticeDefaultDriveTitle"),
				                                    noticeMessage,
				                                    ToolTipIcon.Info);
		}

		/// <summary>
		/// Show drive disk detection notice.
		/// </summary>
		/// <param name="drive">Drive character</param>
		/// <param name="operationType">Drive operation</param>
		///
		private void NoticeDiskDetection(char drive, DriveOperationType operationType)
		{
			// Disk notices are shown only when NotificationDiskDetection is on.
			if (!Settings.Default.NotificationDiskDetection)
			{
				return;
			}

			// Five seconds is 5000 ms.
			int balloonTime = (int)TimeSpan.FromSeconds(5).TotalMilliseconds;

			switch (operationType)
			{
				case DriveOperationType.Eject:
					notifyiconEjecty.ShowBalloonTip(balloonTime, "Disk Ejected", "[" + LetterManagement.GetDriveLetter(drive) + "]", ToolTipIcon.None);
					break;
				case DriveOperationType.Close:
					notifyiconEjecty.ShowBalloonTip(balloonTime, "Disk Loaded", string.Format("[{0}] {1}", LetterManagement.GetDriveLetter(drive), Program.DriveInformation.GetLabel(drive)), ToolTipIcon.None);
					break;
			}
		}

		/// <summary>
		/// Show drive refreshed notice.
		/// </summary>
		///
		private void NoticeDrivesRefreshed()
		{
			int balloonTime = (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
			notifyiconEjecty.ShowBalloonTip(balloonTime, "Refreshed", Program.TextsResource.GetText(this, "NoticeDrivesRefreshedMessage"), ToolTipIcon.Info);
		}

		#endregion Notification

		/// <summary>
		/// Call related functions when drives changed.
		/// </summary>
		///
		private void CallRelatedDriveFunctions()
		{
			this.PrepareDriveMenus();
			this.ChangeDriveUIControlsState();
		}

		/// <summary>
		/// Change drive UI controls state.
		/// </summary>
		///
		private void ChangeDriveUIControlsState()
		{
			// Every drive command is enabled or disabled together, based on whether any drive
			// exists.
			menuitemEjectAll.Enabled = menuitemEjectDefault.Enabled = menuitemEject.Enabled = menuitemEjectIndexed.Enabled =
				menuitemCloseAll.Enabled = menuitemCloseDefault.Enabled = menuitemClose.Enabled = menuitemCloseIndexed.Enabled =
				(Program.DriveInformation.ExistAnyDrives);

			menuitemEjectLoaded.Enabled = menuitemEjectEmpty.Enabled = menuitemEjectClosed.Enabled = menuitemReverseEjectClose.Enabled = menuitemCloseEjected.Enabled =
				(Program.DriveInformation.ExistAnyDrives);
		}

		/// <summary>
		/// Prepare drive menus.
		/// </summary>
		///
		private void PrepareDriveMenus()
		{
			// The menus are cleared before they are refilled. Without this, each refresh would add
			// a second copy of every drive item.
			this.ClearDrivesMenu();

			this.AddDrivesToMenu();
			this.AddDrivesToDrivesMenu();
		}

		/// <summary>
		/// Add drives to menu.
		/// </summary>
		///
		private void AddDrivesToMenu()
		{
			contextmenuEjecty.SuspendLayout();

			foreach (char drive in Program.DriveInformation.Drives)
			{
				// These submenu items use no operation prefix. Their text shows the letter, plus
				// the label when the drive is ready.
				menuitemEject.DropDownItems.Add(CreateDriveMenuItem(drive, DriveOperationType.Eject, false));
				menuitemClose.DropDownItems.Add(CreateDriveMenuItem(drive, DriveOperationType.Close, false));
			}

			// At most 10 indexed entries are created, however many drives exist.
			for (int index = 0; index < Program.DriveInformation.Count && index < Supplier.TotalIndexedDrives; index++)
			{
				menuitemEjectIndexed.DropDownItems.Add(CreateIndexedDriveMenuItem(index, DriveOperationType.Eject));
				menuitemCloseIndexed.DropDownItems.Add(CreateIndexedDriveMenuItem(index, DriveOperationType.Close));
			}

			contextmenuEjecty.ResumeLayout();
		}

		/// <summary>
		/// Add drives to submenu drive.
		/// </summary>
		///
		private void AddDrivesToDrivesMenu()
		{
			contextmenuDrives.SuspendLayout();

			foreach (char drive in Program.DriveInformation.Drives)
			{
				// For each drive the drives menu gets a separator, then its Eject item, then its
				// Close item. The 152-wide separator matches the item width set in
				// CreateDriveMenuItem.
				contextmenuDrives.Items.Add(new ToolStripSeparator() { Size = new System.Drawing.Size(152, 6) });
				contextmenuDrives.Items.Add(CreateDriveMenuItem(drive, DriveOperationType.Eject, true, true));
				contextmenuDrives.Items.Add(CreateDriveMenuItem(drive, DriveOperationType.Close, true, true));
			}

			contextmenuDrives.ResumeLayout();
		}

		/// <summary>
		/// Clear drive menu.
		/// </summary>
		///
		private void ClearDrivesMenu()
		{
			menuitemEject.DropDownItems.Clear();
			menuitemClose.DropDownItems.Clear();
			menuitemEjectIndexed.DropDownItems.Clear();
			menuitemCloseIndexed.DropDownItems.Clear();

			contextmenuDrives.SuspendLayout();
			// Index 0 holds the designer's "Show Ejecty" item, so the loop stops above it and only
			// the separators and drive items added by AddDrivesToDrivesMenu are removed. Counting
			// down keeps the remaining indexes valid while items are removed.
			for (int i = contextmenuDrives.Items.Count - 1; i > 0; i--)
			{
				contextmenuDrives.Items.RemoveAt(i);
			}
			contextmenuDrives.ResumeLayout();
		}

		/// <summary>
		/// Create drive menu item.
		/// </summary>
		/// <param name="drive">Disk drive character</param>
		/// <param name="operationType">Drive operation</param>
		/// <returns></returns>
		///
		private ToolStripMenuItem CreateDriveMenuItem(char drive, DriveOperationType operationType, bool useLabel, bool useIcon = false)
		{
			ToolStripMenuItemDrive menuitemDrive = new ToolStripMenuItemDrive();

			menuitemDrive.Name = "menuitemDrive" + LetterManagement.PrepareLetter(drive);
			// Close is always passed as the text operation, so the label of a ready drive appears
			// on Eject items as well. With useLabel, the text also gets the Eject or Close prefix.
			menuitemDrive.Text = useLabel ? this.MakeDriveMenuText(drive, DriveOperationType.Close, operationType) : this.MakeDriveMenuText(drive, DriveOperationType.Close);
			menuitemDrive.Drive = drive;
			menuitemDrive.OperationType = operationType;

			menuitemDrive.Size = new System.Drawing.Size(152, 22);

			switch (operationType)
			{
				case DriveOperationType.Eject:
					// The name is built as "menuitemDrive" + the prepared letter + the operation
					// resource text.
					menuitemDrive.Name += Resources.Eject;
					menuitemDrive.Click += new EventHandler(this.DriveEject_Click);

					if (useIcon)
					{
						menuitemDrive.Image = Resources.Eject_16;
					}

					break;
				case DriveOperationType.Close:
					menuitemDrive.Name += Resources.Close;
					menuitemDrive.Click += new EventHandler(this.DriveClose_Click);

					if (useIcon)
					{
						menuitemDrive.Image = Resources.Close_16;
					}

					break;
			}

			return menuitemDrive;
		}

		/// <summary>
		/// Create indexed drive menu item.
		/// </summary>
		/// <param name="index">Drive index</param>
		/// <param name="operationType">Drive operation</param>
		/// <returns></returns>
		///
		private ToolStripMenuItem CreateIndexedDriveMenuItem(int index, DriveOperationType operationType)
		{
			// Drive holds the 1-based position as a digit, not a drive letter. For example, index
			// 2 gives '3', and the click handlers turn it back with GetNumericValue minus 1, which
			// is 2 again.
			char indexChar = Convert.ToString(index + 1).First();

			ToolStripMenuItemDrive menuitemDrive = new ToolStripMenuItemDrive();
			menuitemDrive.Drive = indexChar;
			menuitemDrive.OperationType = operationType;

			menuitemDrive.Size = new System.Drawing.Size(152, 22);

			string indexString = Supplier.MakeIndexedLetterString(menuitemDrive.Drive);

			menuitemDrive.Name = "menuitemDriveIndexed" + indexString;
			// The text is the indexed string followed by the drive letter at that position in
			// parentheses.
			menuitemDrive.Text = indexString + " (" + LetterManagement.GetDriveLetter(Program.DriveInformation[index]) + ")";

			switch (operationType)
			{
				case DriveOperationType.Eject:
					menuitemDrive.Name += Resources.Eject;
					menuitemDrive.Click += new EventHandler(this.DriveIndexedEject_Click);
					break;
				case DriveOperationType.Close:
					menuitemDrive.Name += Resources.Close;
					menuitemDrive.Click += new EventHandler(this.DriveIndexedClose_Click);
					break;
			}

			return menuitemDrive;
		}

		/// <summary>
		/// Make drive menu text.
		/// </summary>
		/// <param name="drive">Disk drive character</param>
		/// <param name="operationType">Drive operation</param>
		///
		private string MakeDriveMenuText(char drive, DriveOperationType operationType)
		{
			// The label is appended as " (label)" only for Close text on a drive that is ready.
			// Eject text, or a drive that is not ready, gives the letter alone.
			return LetterManagement.GetDriveLetter(drive) + (operationType == DriveOperationType.Close && Program.DriveInformation.IsReady(drive) ? " (" + Program.DriveInformation.GetLabel(drive) + ")" : string.Empty);
		}

		/// <summary>
		/// Make drive menu text.
		/// </summary>
		/// <param name="drive">Disk drive character</param>
		/// <param name="operationType">Drive operation</param>
		/// <param name="operationLabel">Label (if close operation) to use</param>
		///
		private string MakeDriveMenuText(char drive, DriveOperationType operationType, DriveOperationType operationLabel)
		{
			// operationLabel chooses the prefix and operationType chooses whether the label is
			// added. The two are joined by one space.
			string prefix = string.Empty;
			switch (operationLabel)
			{
				case DriveOperationType.Eject:
					prefix = Properties.Resources.Eject;
					break;
				case DriveOperationType.Close:
					prefix = Properties.Resources.Close;
					break;
			}

			return prefix + " " + MakeDriveMenuText(drive, operationType);
		}

		// Get drive menu item from main menu
		private ToolStripMenuItemDrive GetDriveMenuFromMain(char drive, DriveOperationType operationType)
		{
			ToolStripMenuItemDrive menuitemDrive = null;
			ToolStripItemCollection dropDownItems = null;

			switch (operationType)
			{
				case DriveOperationType.Eject:
					dropDownItems = this.menuitemEject.DropDownItems;
					break;
				case DriveOperationType.Close:
					dropDownItems = this.menuitemClose.DropDownItems;
					break;
			}

			// Every item is cast to ToolStripMenuItemDrive. This holds only while the Eject and
			// Close submenus are filled by CreateDriveMenuItem alone, so any other item type added
			// there would throw an InvalidCastException here.
			foreach (ToolStripMenuItemDrive menuitem in dropDownItems)
			{
				if (menuitem.Drive == drive)
				{
					menuitemDrive = menuitem;
					break;
				}
			}

			return menuitemDrive;
		}

		// Get drive menu from submenu
		private ToolStripMenuItemDrive GetDriveMenuFromDrives(char drive, DriveOperationType operationType)
		{
			ToolStripMenuItemDrive menuitemDrive = null;

			// Separators and the Show item are skipped. A drive item must match both the letter
			// and the operation; with no match there is no item.
			foreach (ToolStripItem menuitem in contextmenuDrives.Items)
			{
				menuitemDrive = menuitem as ToolStripMenuItemDrive;
				if (menuitemDrive != null && menuitemDrive.Drive == drive && menuitemDrive.OperationType == operationType)
				{
					return menuitemDrive;
				}
			}

			return null;
		}

		/// <summary>
		/// Set drive menu text.
		/// </summary>
		/// <param name="drive">Disk drive character</param>
		/// <param name="operationType">Drive operation</param>
		///
		private void SetDrivesMenuText(char drive, DriveOperationType operationType)
		{
			ToolStripMenuItemDrive menuitemDrive = null;
			// The submenu items in the main menu all get the same plain text. The drives-menu
			// items keep their own Eject or Close prefix.
			string text = this.MakeDriveMenuText(drive, operationType);

			menuitemDrive = this.GetDriveMenuFromMain(drive, DriveOperationType.Eject);
			if (menuitemDrive != null)
			{
				menuitemDrive.Text = text;
			}

			menuitemDrive = this.GetDriveMenuFromMain(drive, DriveOperationType.Close);
			if (menuitemDrive != null)
			{
				menuitemDrive.Text = text;
			}

			menuitemDrive = this.GetDriveMenuFromDrives(drive, DriveOperationType.Eject);
			if (menuitemDrive != null)
			{
				menuitemDrive.Text = this.MakeDriveMenuText(drive, operationType, DriveOperationType.Eject);
			}

			menuitemDrive = this.GetDriveMenuFromDrives(drive, DriveOperationType.Close);
			if (menuitemDrive != null)
			{
				menuitemDrive.Text = this.MakeDriveMenuText(drive, operationType, DriveOperationType.Close);
			}
		}

		/// <summary>
		/// Apply license.
		/// </summary>
		///
		private void ApplyLicense()
		{
			// Master and Hybrid pass the application form as the owner of the trial message.
			// Resident passes null. Other modes show no message.
			if (Program.CurrentApplicationMode == ApplicationMode.Master || Program.CurrentApplicationMode == ApplicationMode.Hybrid)
			{
				Program.LicensingProvider.Consideration(Jalnolio.Library.Licensing.Considerations.TrialMessage, Program.FormApplication, true);
			}
			else if (Program.CurrentApplicationMode == ApplicationMode.Resident)
			{
				Program.LicensingProvider.Consideration(Jalnolio.Library.Licensing.Considerations.TrialMessage, null, true);
			}
		}

		#region Designer Generated Code - Do Not Modify

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEjecty));
			this.menuitemEjectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemCloseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.notifyiconEjecty = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextmenuEjecty = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuitemShow1 = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuitemEjectLoaded = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemEjectEmpty = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemEjectClosed = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemCloseEjected = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemReverseEjectClose = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuitemEjectDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemCloseDefault = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator separator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuitemEjectIndexed = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemCloseIndexed = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripSeparator separator4 = new System.Windows.Forms.ToolStripSeparator();
			this.separator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuitemEject = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemClose = new System.Windows.Forms.ToolStripMenuItem();
			this.separator6 = new System.Windows.Forms.ToolStripSeparator();
			System.Windows.Forms.ToolStripMenuItem menuitemExit = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.PictureBox picboxTitleLogo = new System.Windows.Forms.PictureBox();
			this.contextmenuDrives = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuitemShow2 = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(picboxTitleLogo)).BeginInit();
			this.contextmenuEjecty.SuspendLayout();
			this.contextmenuDrives.SuspendLayout();
			this.SuspendLayout();
			// 
			// separator1
			// 
			separator1.Name = "separator1";
			separator1.Size = new System.Drawing.Size(196, 6);
			// 
			// separator2
			// 
			separator2.Name = "separator2";
			separator2.Size = new System.Drawing.Size(196, 6);
			// 
			// separator3
			// 
			separator3.Name = "separator3";
			separator3.Size = new System.Drawing.Size(196, 6);
			// 
			// menuitemExit
			// 
			menuitemExit.Name = "menuitemExit";
			menuitemExit.Size = new System.Drawing.Size(199, 22);
			menuitemExit.Text = "E&xit";
			menuitemExit.Click += new System.EventHandler(this.menuitemExit_Click);
			// 
			// separator4
			// 
			separator4.Name = "separator4";
			separator4.Size = new System.Drawing.Size(196, 6);
			// 
			// picboxTitleLogo
			// 
			picboxTitleLogo.Anchor = System.Windows.Forms.AnchorStyles.Right;
			picboxTitleLogo.Image = global::Ejecty.Properties.Resources.TitleLogo;
			picboxTitleLogo.Location = new System.Drawing.Point(28, 38);
			picboxTitleLogo.Name = "picboxTitleLogo";
			picboxTitleLogo.Size = new System.Drawing.Size(192, 124);
			picboxTitleLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picboxTitleLogo.TabIndex = 2;
			picboxTitleLogo.TabStop = false;
			// 
			// menuitemEjectAll
			// 
			this.menuitemEjectAll.Image = global::Ejecty.Properties.Resources.Eject_16;
			this.menuitemEjectAll.Name = "menuitemEjectAll";
			this.menuitemEjectAll.ShortcutKeyDisplayString = "A";
			this.menuitemEjectAll.Size = new System.Drawing.Size(199, 22);
			this.menuitemEjectAll.Text = "Eject &all";
			this.menuitemEjectAll.Click += new System.EventHandler(this.menuitemEjectAll_Click);
			// 
			// menuitemCloseAll
			// 
			this.menuitemCloseAll.Image = global::Ejecty.Properties.Resources.Close_16;
			this.menuitemCloseAll.Name = "menuitemCloseAll";
			this.menuitemCloseAll.ShortcutKeyDisplayString = "L";
			this.menuitemCloseAll.Size = new System.Drawing.Size(199, 22);
			this.menuitemCloseAll.Text = "Close a&ll";
			this.menuitemCloseAll.Click += new System.EventHandler(this.menuitemCloseAll_Click);
			// 
			// notifyiconEjecty
			// 
			this.notifyiconEjecty.ContextMenuStrip = this.contextmenuEjecty;
			this.notifyiconEjecty.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyiconEjecty.Icon")));
			this.notifyiconEjecty.Text = "Jalnolio Ejecty";
			this.notifyiconEjecty.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyiconEjecty_MouseClick);
			this.notifyiconEjecty.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyiconEjecty_MouseDoubleClick);
			// 
			// contextmenuEjecty
			// 
			this.contextmenuEjecty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemShow1,
            separator1,
            this.menuitemEjectAll,
            this.menuitemCloseAll,
            separator2,
            this.menuitemEjectLoaded,
            this.menuitemEjectEmpty,
            this.menuitemEjectClosed,
            this.menuitemCloseEjected,
            this.menuitemReverseEjectClose,
            separator3,
            this.menuitemEjectDefault,
            this.menuitemCloseDefault,
            separator4,
            this.menuitemEjectIndexed,
            this.menuitemCloseIndexed,
            this.separator5,
            this.menuitemEject,
            this.menuitemClose,
            this.separator6,
            menuitemExit});
			this.contextmenuEjecty.Name = "contextmenuEjecty";
			this.contextmenuEjecty.Size = new System.Drawing.Size(200, 370);
			this.contextmenuEjecty.Text = "Jalnolio Ejecty";
			// 
			// menuitemShow1
			// 
			this.menuitemShow1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuitemShow1.Image = global::Ejecty.Properties.Resources.Logo_16;
			this.menuitemShow1.Name = "menuitemShow1";
			this.menuitemShow1.ShortcutKeyDisplayString = "S";
			this.menuitemShow1.Size = new System.Drawing.Size(199, 22);
			this.menuitemShow1.Text = "&Show Ejecty";
			this.menuitemShow1.Click += new System.EventHandler(this.menuitemShow_Click);
			// 
			// menuitemEjectLoaded
			// 
			this.menuitemEjectLoaded.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectLoaded.Image")));
			this.menuitemEjectLoaded.Name = "menuitemEjectLoaded";
			this.menuitemEjectLoaded.ShortcutKeyDisplayString = "O";
			this.menuitemEjectLoaded.Size = new System.Drawing.Size(199, 22);
			this.menuitemEjectLoaded.Text = "Eject l&oaded drives";
			this.menuitemEjectLoaded.Click += new System.EventHandler(this.menuitemEjectLoaded_Click);
			// 
			// menuitemEjectEmpty
			// 
			this.menuitemEjectEmpty.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectEmpty.Image")));
			this.menuitemEjectEmpty.Name = "menuitemEjectEmpty";
			this.menuitemEjectEmpty.ShortcutKeyDisplayString = "M";
			this.menuitemEjectEmpty.Size = new System.Drawing.Size(199, 22);
			this.menuitemEjectEmpty.Text = "Eject e&mpty drives";
			this.menuitemEjectEmpty.Click += new System.EventHandler(this.menuitemEjectEmpty_Click);
			// 
			// menuitemEjectClosed
			// 
			this.menuitemEjectClosed.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectClosed.Image")));
			this.menuitemEjectClosed.Name = "menuitemEjectClosed";
			this.menuitemEjectClosed.ShortcutKeyDisplayString = "V";
			this.menuitemEjectClosed.Size = new System.Drawing.Size(199, 22);
			this.menuitemEjectClosed.Text = "Eject closed dri&ves";
			this.menuitemEjectClosed.Click += new System.EventHandler(this.menuitemEjectClosed_Click);
			// 
			// menuitemCloseEjected
			// 
			this.menuitemCloseEjected.Image = ((System.Drawing.Image)(resources.GetObject("menuitemCloseEjected.Image")));
			this.menuitemCloseEjected.Name = "menuitemCloseEjected";
			this.menuitemCloseEjected.ShortcutKeyDisplayString = "T";
			this.menuitemCloseEjected.Size = new System.Drawing.Size(199, 22);
			this.menuitemCloseEjected.Text = "Close ejec&ted drives";
			this.menuitemCloseEjected.Click += new System.EventHandler(this.menuitemCloseEjected_Click);
			// 
			// menuitemReverseEjectClose
			// 
			this.menuitemReverseEjectClose.Image = global::Ejecty.Properties.Resources.Reverse_16;
			this.menuitemReverseEjectClose.Name = "menuitemReverseEjectClose";
			this.menuitemReverseEjectClose.ShortcutKeyDisplayString = "R";
			this.menuitemReverseEjectClose.Size = new System.Drawing.Size(199, 22);
			this.menuitemReverseEjectClose.Text = "&Reverse eject && close";
			this.menuitemReverseEjectClose.Click += new System.EventHandler(this.menuitemReverseEjectClose_Click);
			// 
			// menuitemEjectDefault
			// 
			this.menuitemEjectDefault.Image = global::Ejecty.Properties.Resources.Eject_16;
			this.menuitemEjectDefault.Name = "menuitemEjectDefault";
			this.menuitemEjectDefault.ShortcutKeyDisplayString = "D";
			this.menuitemEjectDefault.Size = new System.Drawing.Size(199, 22);
			this.menuitemEjectDefault.Click += new System.EventHandler(this.menuitemEjectDefault_Click);
			// 
			// menuitemCloseDefault
			// 
			this.menuitemCloseDefault.Image = global::Ejecty.Properties.Resources.Close_16;
			this.menuitemCloseDefault.Name = "menuitemCloseDefault";
			this.menuitemCloseDefault.ShortcutKeyDisplayString = "F";
			this.menuitemCloseDefault.Size = new System.Drawing.Size(199, 22);
			this.menuitemCloseDefault.Click += new System.EventHandler(this.menuitemCloseDefault_Click);
			// 
			// menuitemEjectIndexed
			// 
			this.menuitemEjectIndexed.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectIndexed.Image")));
			this.menuitemEjectIndexed.Name = "menuitemEjectIndexed";
			this.menuitemEjectIndexed.ShortcutKeyDisplayString = "I";
			this.menuitemEjectIndexed.Size = new System.Drawing.Size(199, 22);
			this.menuitemEjectIndexed.Text = "Eject [&indexed]";
			// 
			// menuitemCloseIndexed
			// 
			this.menuitemCloseIndexed.Image = ((System.Drawing.Image)(resources.GetObject("menuitemCloseIndexed.Image")));
			this.menuitemCloseIndexed.Name = "menuitemCloseIndexed";
			this.menuitemCloseIndexed.ShortcutKeyDisplayString = "N";
			this.menuitemCloseIndexed.Size = new System.Drawing.Size(199, 22);
			this.menuitemCloseIndexed.Text = "Close [i&ndexed]";
			// 
			// separator5
			// 
			this.separator5.Name = "separator5";
			this.separator5.Size = new System.Drawing.Size(196, 6);
			// 
			// menuitemEject
			// 
			this.menuitemEject.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEject.Image")));
			this.menuitemEject.Name = "menuitemEject";
			this.menuitemEject.ShortcutKeyDisplayString = "E";
			this.menuitemEject.Size = new System.Drawing.Size(199, 22);
			this.menuitemEject.Text = "&Eject";
			// 
			// menuitemClose
			// 
			this.menuitemClose.Image = ((System.Drawing.Image)(resources.GetObject("menuitemClose.Image")));
			this.menuitemClose.Name = "menuitemClose";
			this.menuitemClose.ShortcutKeyDisplayString = "C";
			this.menuitemClose.Size = new System.Drawing.Size(199, 22);
			this.menuitemClose.Text = "&Close";
			// 
			// separator6
			// 
			this.separator6.Name = "separator6";
			this.separator6.Size = new System.Drawing.Size(196, 6);
			// 
			// contextmenuDrives
			// 
			this.contextmenuDrives.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemShow2});
			this.contextmenuDrives.Name = "contextmenuDrives";
			this.contextmenuDrives.Size = new System.Drawing.Size(142, 26);
			// 
			// menuitemShow2
			// 
			this.menuitemShow2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuitemShow2.Name = "menuitemShow2";
			this.menuitemShow2.Size = new System.Drawing.Size(141, 22);
			this.menuitemShow2.Text = "&Show Ejecty";
			this.menuitemShow2.Click += new System.EventHandler(this.menuitemShow_Click);
			// 
			// FormEjecty
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(236)))), ((int)(((byte)(252)))));
			this.ClientSize = new System.Drawing.Size(220, 200);
			this.Controls.Add(picboxTitleLogo);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEjecty";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Jalnolio Ejecty";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEjecty_FormClosing);
			this.Load += new System.EventHandler(this.FormEjecty_Load);
			this.Shown += new System.EventHandler(this.FormEjecty_Shown);
			((System.ComponentModel.ISupportInitialize)(picboxTitleLogo)).EndInit();
			this.contextmenuEjecty.ResumeLayout(false);
			this.contextmenuDrives.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem menuitemEjectAll;
		private System.Windows.Forms.ToolStripMenuItem menuitemCloseAll;
		private System.Windows.Forms.NotifyIcon notifyiconEjecty;
		private System.Windows.Forms.ContextMenuStrip contextmenuEjecty;
		private System.Windows.Forms.ToolStripMenuItem menuitemShow1;
		private System.Windows.Forms.ToolStripMenuItem menuitemEjectDefault;
		private System.Windows.Forms.ToolStripMenuItem menuitemCloseDefault;
		private System.Windows.Forms.ToolStripMenuItem menuitemEject;
		private System.Windows.Forms.ToolStripMenuItem menuitemClose;
		private System.Windows.Forms.ToolStripMenuItem menuitemEjectIndexed;
		private System.Windows.Forms.ToolStripMenuItem menuitemCloseIndexed;
		private System.Windows.Forms.ContextMenuStrip contextmenuDrives;
		private System.Windows.Forms.ToolStripMenuItem menuitemShow2;
		private System.Windows.Forms.ToolStripMenuItem menuitemEjectLoaded;
		private System.Windows.Forms.ToolStripMenuItem menuitemEjectEmpty;
		private System.Windows.Forms.ToolStripMenuItem menuitemCloseEjected;
		private System.Windows.Forms.ToolStripSeparator separator5;
		private System.Windows.Forms.ToolStripMenuItem menuitemEjectClosed;
		private System.Windows.Forms.ToolStripSeparator separator6;
		private System.Windows.Forms.ToolStripMenuItem menuitemReverseEjectClose;

		#endregion Designer Generated Code - Do Not Modify
	}
}
