using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Controls;
using Ejecty.Library;
using Ejecty.Library.Detectors;
using Ejecty.Properties;

namespace Ejecty.Forms
{
    /// <summary>
    /// Agrupa el formulario principal de la aplicación.
    /// </summary>
    public partial class FormApplication : Form
    {
        /// <summary>
        /// Lista de unidades.
        /// </summary>
        private List<DriveElement> listDrives;
        /// <summary>
        /// Pincel del borde del formulario.
        /// </summary>
        private Pen penBorder;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public FormApplication()
        {
            InitializeComponent();

            // Without ResizeRedraw only the newly exposed area is repainted, and the border drawn
            // in Paint would be left behind after a resize.
            SetStyle(ControlStyles.ResizeRedraw, true);

            this.penBorder = new Pen(Color.FromArgb(208, 212, 208));
            this.listDrives = new List<DriveElement>();

            // The elements are built before the change and refresh events are subscribed, so the
            // first layout does not depend on any event arriving.
            this.CallRelatedDriveFunctions();
            // These are static or program-wide events that keep a reference to this form. They are
            // removed again in FormClosing.
            DefaultDriveManagement.DefaultDriveChanged += this.DefaultDriveManagement_DefaultDriveChanged;

            Program.DriveInformation.Refreshed += this.DriveInformation_Refreshed;
            Program.DriveDetector.DeviceConnected += this.DriveDetector_DeviceConnected;
            Program.DriveDetector.DeviceDisconnected += this.DriveDetector_DeviceDisconnected;
            // The saved height is applied after InitializeComponent. The form's MinimumSize and
            // MaximumSize limit it to the range 440 to 1000.
            Height = Settings.Default.Height;
            this.SetStateOfShowOnTopMenu();
        }

        /// <summary>
        /// Método disparado cuando se carga el formulario.
        /// </summary>
        private void FormApplication_Load(object sender, EventArgs e)
        {
            Supplier.SetDefaultDriveMenuText(this.menuitemEjectDefault, this.menuitemCloseDefault);
        }

        /// <summary>
        /// Método disparado cuando el formulario se está cerrando.
        /// </summary>
        private void FormApplication_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handlers are detached first so that no refresh or device event can touch the
            // controls while the form closes.
            DefaultDriveManagement.DefaultDriveChanged -= this.DefaultDriveManagement_DefaultDriveChanged;
            Program.DriveInformation.Refreshed -= this.DriveInformation_Refreshed;
            Program.DriveDetector.DeviceConnected -= this.DriveDetector_DeviceConnected;
            Program.DriveDetector.DeviceDisconnected -= this.DriveDetector_DeviceDisconnected;

            // Left, Top and Height only hold the real window bounds in the normal state. Location
            // is bound to the settings with OnPropertyChanged, so the restored and clamped values
            // are written to the settings before they are saved.
            if (WindowState != FormWindowState.Normal)
            {
                WindowState = FormWindowState.Normal;
            }

            // The window is kept on the primary monitor so it reopens where it can be seen. A
            // negative coordinate is moved to 0.
            if (Left < 0)
            {
                Left = 0;
            }
            if (Top < 0)
            {
                Top = 0;
            }
            // A window whose left edge starts past the primary screen width is pulled back so its
            // right edge meets the screen edge. For example, with a 1920 wide screen and a 515
            // wide window, Left becomes 1405.
            if (Left > SystemInformation.PrimaryMonitorSize.Width)
            {
                Left = SystemInformation.PrimaryMonitorSize.Width - Width;
            }
            if (Top > SystemInformation.PrimaryMonitorSize.Height)
            {
                Top = SystemInformation.PrimaryMonitorSize.Height - Height;
            }

            // Height has no data binding, unlike Location and ShowTop, so it is copied into the
            // settings by hand before Save.
            Settings.Default.Height = Height;
            Settings.Default.Save();
        }

        /// <summary>
        /// Método disparado cuando el formulario se ha cerrado.
        /// </summary>
        private void FormApplication_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Si la aplicación está en modo maestro, finaliza la aplicación.
            if (Program.CurrentApplicationMode == ApplicationMode.Master)
            {
                // Only in Master mode does closing this window end the whole application. In other
                // modes the rest of the program keeps running.
                Application.Exit();
            }
        }

        /// <summary>
        /// Método disparado cuando el formulario se ha redibujado.
        /// </summary>
        private void FormApplication_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle starts one pixel outside panelSurface on every side, so the border
            // frames the white panel without being painted over by it.
            e.Graphics.DrawRectangle(this.penBorder, new Rectangle(this.panelSurface.Left - 1, this.panelSurface.Top - 1, this.panelSurface.Width + 1, this.panelSurface.Height + 1));
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón información.
        /// </summary>
        private void buttonInformation_Click(object sender, EventArgs e)
        {
            // '\0' is passed instead of a drive letter, so no particular drive is chosen.
            FormInformation.ShowInformation(this, '\0');
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón de configuración.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            FormSettings formSettings = new FormSettings();

            // Hot keys are registered again only when the settings dialog was confirmed with OK.
            if (formSettings.ShowDialog(this) == DialogResult.OK)
            {
                HotKeyManagement.HotKeysPreparation();
            }
            formSettings.Dispose();
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón de opciones.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            this.contextmenuOptions.Show(this.buttonOptions, new Point(0, this.buttonOptions.Height));
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón de operaciones.
        /// </summary>
        private void buttonOperations_Click(object sender, EventArgs e)
        {
            this.contextmenuOperations.Show(this.buttonOperations, new Point(0, this.buttonOperations.Height));
        }

        /// <summary>
        /// Método disparado cuando se hace clic sobre el botón de ayuda.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            FormResources formResources = new FormResources();
            formResources.ShowDialog(this);
            formResources.Dispose();
        }

        /// <summary>
        /// Método disparado haciendo clic sobre el botón salir.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón actualizar (del menú 'Opciones').
        /// </summary>
        private void menuitemRefresh_Click(object sender, EventArgs e)
        {
            Program.DriveInformation.Refresh();
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón Show 'Mostrar siempre por delante' (del menú 'Opciones').
        /// </summary>
        private void menuitemShowTop_Click(object sender, EventArgs e)
        {
            // TopMost is bound to ShowTop with OnPropertyChanged, so flipping the setting also
            // changes the window. Only the menu check mark needs updating here.
            Settings.Default.ShowTop = !Settings.Default.ShowTop;
            this.SetStateOfShowOnTopMenu();
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Eject all' del menú 'Crear acceso directo'.
        /// </summary>
        private void menuitemCreateShortcutEjectAll_Click(object sender, EventArgs e)
        {
            this.CreateShortcut("ALL", Program.TextsResource.GetText(this, "CreateShortcutAllTitle"), DriveOperationType.Eject);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Close all' del menú 'Crear acceso directo'.
        /// </summary>
        private void menuitemCreateShortcutCloseAll_Click(object sender, EventArgs e)
        {
            this.CreateShortcut("ALL", Program.TextsResource.GetText(this, "CreateShortcutAllTitle"), DriveOperationType.Close);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Eject default' del menú 'Crear acceso directo'.
        /// </summary>
        private void menuitemCreateShortcutEjectDefault_Click(object sender, EventArgs e)
        {
            this.CreateShortcut("DEFAULT", Program.TextsResource.GetText(this, "CreateShortcutDefaultTitle"), DriveOperationType.Eject);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Close default' del menú 'Crear acceso directo'.
        /// </summary>
        private void menuitemCreateShortcutCloseDefault_Click(object sender, EventArgs e)
        {
            this.CreateShortcut("DEFAULT", Program.TextsResource.GetText(this, "CreateShortcutDefaultTitle"), DriveOperationType.Close);
        }

        /// <summary>
        /// Método disparado cuando se hace clic sobre una opción del menú desplegable de la opción 'Crear acceso directo'.
        /// </summary>
        private void MenuItemCreateIndexedShortcut_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDrive menuItem = sender as ToolStripMenuItemDrive;
            // For indexed items, Drive holds a position digit, so the shortcut refers to the drive
            // by its position in the list instead of by letter.
            this.CreateShortcut(menuItem.Drive.ToString(), Supplier.MakeIndexedLetterString(menuItem.Drive) + " drive", menuItem.OperationType);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón "Eject all" (del menú 'Operations').
        /// </summary>
        private void buttonEjectAll_Click(object sender, System.EventArgs e)
        {
            ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Eject, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón "Close all" (del menú 'Operations').
        /// </summary>
        private void buttonCloseAll_Click(object sender, System.EventArgs e)
        {
            ControllerCaller.PerformOperationOnAllDrives(DriveOperationType.Close, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Eject loaded' (del menú 'Operations').
        /// </summary>
        private void menuitemEjectLoaded_Click(object sender, EventArgs e)
        {
            ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.LoadedDrives, DriveOperationType.Eject, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Eject empty' (del menú 'Operations').
        /// </summary>
        private void menuitemEjectEmpty_Click(object sender, EventArgs e)
        {
            ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.ClosedDrives, DriveOperationType.Eject, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Eject closed' (del menú 'Operations').
        /// </summary>
        private void menuitemEjectClosed_Click(object sender, EventArgs e)
        {
            ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.ClosedLoadedDrives, DriveOperationType.Eject, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Close ejected' (del menú 'Operations').
        /// </summary>
        private void menuitemCloseEjected_Click(object sender, EventArgs e)
        {
            ControllerCaller.PerformOperationOnListDrives(Program.DriveInformation.EjectedDrives, DriveOperationType.Close, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Reverse Eject Close' (del menú 'Operations').
        /// </summary>
        private void menuitemReverseEjectClose_Click(object sender, EventArgs e)
        {
            // Both lists are read before any tray moves. Reading them again after the first call
            // could pick up the drives just ejected and close them straight away.
            List<Char> closedDrives = Program.DriveInformation.ClosedLoadedDrives;
            List<Char> ejectedDrives = Program.DriveInformation.EjectedDrives;

            // Closed drives, empty or loaded, are ejected and ejected drives are closed, so each
            // drive ends up in the opposite state. Drives whose state is unknown are not in
            // either list and are left as they are.
            ControllerCaller.PerformOperationOnListDrives(closedDrives, DriveOperationType.Eject, this);
            ControllerCaller.PerformOperationOnListDrives(ejectedDrives, DriveOperationType.Close, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Eject Default' (del menú 'Operations').
        /// </summary>
        private void menuitemEjectDefault_Click(object sender, EventArgs e)
        {
            ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Eject, this);
        }

        /// <summary>
        /// Método disparado cuando se hace un clic sobre el botón 'Close Default' (del menú 'Operations').
        /// </summary>
        private void menuitemCloseDefault_Click(object sender, EventArgs e)
        {
            ControllerCaller.PerformOperatinOnDefaultDrive(DriveOperationType.Close, this);
        }

        /// <summary>
        /// Método disparado cuando se ha solicitado la expulsión de una unidad.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestOperationEject(object sender, DriveOperationRequestEventArgs e)
        {
            ControllerCaller.PerformStandardOperationOnDrive(e.Drive, DriveOperationType.Eject, this, false);
        }

        /// <summary>
        /// Método disparado cuando se ha solicitado el cierre de una unidad.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestOperationClose(object sender, DriveOperationRequestEventArgs e)
        {
            ControllerCaller.PerformStandardOperationOnDrive(e.Drive, DriveOperationType.Close, this, false);
        }

        /// <summary>
        /// Método disparado cuando se ha marcado una unidad como predeterminada.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestDefault(object sender, DriveOperationRequestEventArgs e)
        {
            // Evaluamos si la unidad está vacía.
            if (!DriveStates.DriveValidationProcess(e.Drive, this, false))
            {
                return;
            }
            
            // The default is set only after the validation step accepts the drive. Otherwise the
            // method returns early and the current default stays.
            DefaultDriveManagement.SetDrive(this, e.Drive, false);
        }

        /// <summary>
        /// Método disparado cuando se ha solicitado mostrar la imformación de la unidad.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestInformation(object sender, DriveOperationRequestEventArgs e)
        {
            FormInformation.ShowInformation(this, e.Drive);
        }

        /// <summary>
        /// Método disparado cuando se ha solicitado explorar una unidad.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestOpenWindowsExplorer(object sender, DriveOperationRequestEventArgs e)
        {
            // Explorer is started only for a ready drive. Otherwise the user is shown the
            // empty-drive message.
            if (Program.DriveInformation.IsReady(e.Drive))
            {
                // "D:" rather than "D:\": Mono reads a trailing backslash as an unfinished escape.
                System.Diagnostics.Process.Start("explorer", LetterManagement.GetDriveLetter(e.Drive, false));
            }
            else
            {
                FormMessage.ShowMessage(Program.TextsResource.GetTextFormatted(this, "EmptyDrive", LetterManagement.GetDriveLetter(e.Drive, false)),
                    Program.TextsResource.GetText(this, "EmptyDriveTitle"), this, true);
            }
        }

        /// <summary>
        /// Método disparado cuando se ha solicitado la creación de un acceso directo de expulsión de una unidad.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestCreateShortcutEject(object sender, DriveOperationRequestEventArgs e)
        {
            this.CreateShortcut(LetterManagement.GetDriveLetter(e.Drive, false), LetterManagement.PrepareLetter(e.Drive) +
                " Drive", DriveOperationType.Eject);
        }

        /// <summary>
        /// Método disparado cuando se ha solicitado la creación de un acceso directo de cierre de una unidad.
        /// </summary>
        /// <param name="sender">Especifica el elemento que ha disparado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveRequestCreateShortcutClose(object sender, DriveOperationRequestEventArgs e)
        {
            this.CreateShortcut(LetterManagement.GetDriveLetter(e.Drive, false), LetterManagement.PrepareLetter(e.Drive) +
                " Drive", DriveOperationType.Close);
        }

        /// <summary>
        /// Método disparado cuando en el detector se ha conectado un nuevo dispositivo.
        /// </summary>
        /// <param name="sender">Especifica el detector que ha genrado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveDetector_DeviceConnected(object sender, DriveDetectorEventArgs e)
        {
            // The label is read again when a disc arrives. When the device is disconnected it is
            // cleared to an empty string.
            this.GetDriveElement(e.Drive).SetVolumeLabel(Program.DriveInformation.GetLabel(e.Drive));
        }

        /// <summary>
        /// Método disparado cuando en el detector se ha desconectado un nuevo dispositivo.
        /// </summary>
        /// <param name="sender">Especifica el detector que ha genrado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveDetector_DeviceDisconnected(object sender, DriveDetectorEventArgs e)
        {
            this.GetDriveElement(e.Drive).SetVolumeLabel(string.Empty);
        }

        /// <summary>
        /// Método disparado cuando se ha refrescado la lista de unidades.
        /// </summary>
        /// <param name="sender">Especifica el objeto que ha generado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DriveInformation_Refreshed(object sender, EventArgs e)
        {
            this.CallRelatedDriveFunctions();
        }

        /// <summary>
        /// Método disparado cuando se ha cambiado la unidad predeterminada.
        /// </summary>
        /// <param name="sender">Especifica el objeto que ha generado el evento.</param>
        /// <param name="e">Especifica los datos del evento.</param>
        private void DefaultDriveManagement_DefaultDriveChanged(object sender, EventArgs e)
        {
            this.SetDefaultDriveElement();
            Supplier.SetDefaultDriveMenuText(this.menuitemEjectDefault, this.menuitemCloseDefault);
        }

        /// <summary>
        /// Invoca la funciones relacionadas con la generación de los elementos de la unidad.
        /// </summary>
        private void CallRelatedDriveFunctions()
        {
            // The default drive can only be marked after the elements exist. The buttons are
            // enabled or disabled from the same refreshed drive count.
            this.PrepareDriveElements();
            this.ChangeDriveUIControlsState();
            this.SetDefaultDriveElement();
        }

        /// <summary>
        /// Cambia el estado de los controles de la interfaz de usuario relacionados con las unidades.
        /// </summary>
        private void ChangeDriveUIControlsState()
        {
            // All drive operations and shortcut menus are disabled together when no drive is
            // detected, and enabled together when at least one is.
            this.buttonEjectAll.Enabled = this.buttonCloseAll.Enabled = this.buttonOperations.Enabled = this.menuitemCreateShortcut.Enabled =
                this.menuitemCreateShortcutIndexed.Enabled = (Program.DriveInformation.Count > 0);
        }

        /// <summary>
        /// Prepara y crea los elementos de las unidades de CD/DVD-Rom.
        /// </summary>
        private void PrepareDriveElements()
        {
            // The order matters. The panel is emptied before the elements are disposed, and the
            // new elements must be created before they are added to the panel. The indexed menu is
            // rebuilt from the current drive count.
            this.ClearDrivesPanel();
            this.ClearDrivesList();
            this.ClearCreateIndexedShortcutMenus();
            this.CreateDriveElements();
            this.AddElementsToPanel();
            this.CreateIndexedShortcutMenus();
        }

        /// <summary>
        /// Limpia el panel de unidades.
        /// </summary>
        private void ClearDrivesPanel()
        {
            if (this.panelDrives.Controls.Count == 0)
            {
                return;
            }

            this.panelDrives.SuspendLayout();

            // Controls are removed from the last one back to the first so that the remaining
            // indices stay valid while the collection shrinks.
            for (Int32 i = this.panelDrives.Controls.Count - 1; i > -1; i--)
            {
                this.panelDrives.Controls.RemoveAt(i);
            }

            this.panelDrives.ResumeLayout();
        }

        /// <summary>
        /// Limpia la lista de unidades.
        /// </summary>
        private void ClearDrivesList()
        {
            if (this.listDrives.Count == 0)
            {
                return;
            }

            foreach (DriveElement drive in this.listDrives)
            {
                // The elements have already been taken out of the panel, so the form will not
                // dispose them. They are disposed here before the list drops its references.
                drive.Dispose();
            }

            this.listDrives.Clear();
        }

        /// <summary>
        /// Limpia los menus usados para la creación de opciones en los accesos directos.
        /// </summary>
        private void ClearCreateIndexedShortcutMenus()
        {
            this.menuitemCreateShortcutIndexed.DropDownItems.Clear();
        }

        /// <summary>
        /// Crea los elementos gráficos que representan las unidades del sistema.
        /// </summary>
        private void CreateDriveElements()
        {
            foreach (Char drive in Program.DriveInformation.Drives)
            {
                this.listDrives.Add(this.CreateDriveElementItem(drive));
            }
        }

        /// <summary>
        /// Añade los elementos de las unidades al panel principal.
        /// </summary>
        private void AddElementsToPanel()
        {
            // Si la lista está vacía, termina el proceso.
            if (this.listDrives.Count == 0)
            {
                return;
            }

            this.panelDrives.SuspendLayout();

            for (Int32 i = 0; i < this.listDrives.Count; i++)
            {
                DriveElement drive = this.listDrives[i];

                drive.Left = 0;
                // Each element sits one element height plus a 17 pixel gap below the previous one.
                // For example, with a 40 pixel tall element, index 0 is at 0, index 1 at 57 and
                // index 2 at 114.
                drive.Top = i * drive.Height + (i * 17);
                // With more than two drives the auto-scrolling panel is expected to show a
                // vertical scroll bar, so that width is taken off to keep elements from being
                // covered. For example, a panel 305 wide at left 5 with a 17 pixel scroll bar
                // gives 305 - 17 - 5 = 283.
                drive.Width = panelDrives.Width - (Program.DriveInformation.Count > 2 ? SystemInformation.VerticalScrollBarWidth : 0) - panelDrives.Left;
                this.panelDrives.Controls.Add(drive);
            }

            this.panelDrives.ResumeLayout();
        }

        /// <summary>
        /// Crea y prepara un elemento gráfico representativo de una unidad.
        /// </summary>
        /// <param name="drive">Especifica la unidad de la que se quiere crear el elemento gráfico.</param>
        /// <returns>Devuelve un elemento gráfico representativo.</returns>
        private DriveElement CreateDriveElementItem(Char drive)
        {
            DriveElement item = new DriveElement(drive);

            item.Name = "driveelement" + LetterManagement.PrepareLetter(drive);
            // Tag holds the element's position, because the list count is read before this element
            // is added to it.
            item.Tag = this.listDrives.Count;
            item.SetVolumeLabel(Program.DriveInformation.GetLabel(drive));
            item.RequestOperationEject += this.DriveRequestOperationEject;
            item.RequestOperationClose += this.DriveRequestOperationClose;
            item.RequestDefault += this.DriveRequestDefault;
            item.RequestInformation += this.DriveRequestInformation;
            item.RequestOpenWindowsExplorer += this.DriveRequestOpenWindowsExplorer;
            item.RequestCreateShortcutEject += this.DriveRequestCreateShortcutEject;
            item.RequestCreateShortcutClose += this.DriveRequestCreateShortcutClose;

            return item;
        }

        /// <summary>
        /// Crea los submenus correspondientes a cada una de las unidades para creación de accesos directos indexados.
        /// </summary>
        private void CreateIndexedShortcutMenus()
        {
            this.contextmenuOptions.SuspendLayout();

            // Sólo se crearán accesos directos para las diez primeras unidades.
            for (Int32 i = 0; i < Program.DriveInformation.Count && i < Supplier.TotalIndexedDrives; i++)
            {
                // A separator goes in only between drive groups, so none comes before the first
                // Eject/Close pair.
                if (this.menuitemCreateShortcutIndexed.DropDownItems.Count > 0)
                {
                    this.menuitemCreateShortcutIndexed.DropDownItems.Add(new ToolStripSeparator());
                }

                this.menuitemCreateShortcutIndexed.DropDownItems.Add(this.CreateIndexedShortcutMenuItem(i, DriveOperationType.Eject));
                this.menuitemCreateShortcutIndexed.DropDownItems.Add(this.CreateIndexedShortcutMenuItem(i, DriveOperationType.Close));
            }

            this.contextmenuOptions.ResumeLayout();
        }

        /// <summary>
        /// Crea y prepara un control ToolStripMenuItemDrive para representar una opción de un acceso directo indexado.
        /// </summary>
        /// <param name="index">Especifica el índice correspondiente a la opción.</param>
        /// <param name="operationType">Especifica el tipo de operación.</param>
        /// <returns>Devuelve un control ToolStripMenuItemDrive preparado.</returns>
        private ToolStripMenuItemDrive CreateIndexedShortcutMenuItem(Int32 index, DriveOperationType operationType)
        {
            ToolStripMenuItemDrive menuItem = new ToolStripMenuItemDrive();
            // The menu item's Drive holds the 1-based position as a digit character, not a drive
            // letter. Index 0 becomes '1' and index 4 becomes '5'.
            menuItem.Drive = Convert.ToString(index + 1).First();
            menuItem.OperationType = operationType;
            menuItem.Size = new Size(152, 22);
            menuItem.Click += this.MenuItemCreateIndexedShortcut_Click;

            String driveIndex = Supplier.MakeIndexedLetterString(menuItem.Drive);
            menuItem.Name = "menuitemCreateIndexedShortcut" + driveIndex;

            switch (operationType)
            {
                case DriveOperationType.Eject:
                    menuItem.Text = string.Format("{0} {1} drive...", Resources.Eject, driveIndex);
                    menuItem.Name += Resources.Eject;
                    break;

                case DriveOperationType.Close:
                    menuItem.Text = string.Format("{0} {1} drive...", Resources.Close, driveIndex);
                    menuItem.Name += Resources.Close;
                    break;
            }

            return menuItem;
        }

        /// <summary>
        /// Busca y devuelve el elemento gráfico correspondiente a una unidad.
        /// </summary>
        /// <param name="drive">Especifica la letra de la unidad que se quiere obtener su elemento gráfico.</param>
        /// <returns>Devuelve el elemento gráfico correspondiente a la unidad.</returns>
        private DriveElement GetDriveElement(Char drive)
        {
            DriveElement element = null;

            foreach (DriveElement e in this.listDrives)
            {
                if (e.Drive == drive)
                {
                    element = e;
                    break;
                }
            }

            return element;
        }

        /// <summary>
        /// Establece el elemento predeterminado de la lista de unidades.
        /// </summary>
        private void SetDefaultDriveElement()
        {
            // A drive is marked as default only when a default is set and its letter matches the
            // saved one. When no default is set, every element is cleared.
            Boolean defaultDrive = true;

            if (!DefaultDriveManagement.IsSetted())
            {
                defaultDrive = false;
            }

            foreach (DriveElement drive in this.listDrives)
            {
                if (drive.Drive == Settings.Default.DefaultDrive)
                {
                    drive.IsDefaultDrive = defaultDrive;
                }
                else
                {
                    drive.IsDefaultDrive = false;
                }
            }
        }

        /// <summary>
        /// Crea un acceso directo.
        /// </summary>
        /// <param name="drive">Especifica la letra de la unidad a la que se asociará el acceso directo.</param>
        /// <param name="title">Especifica el título del acceso directo.</param>
        /// <param name="operationType">Especifica el tipo de operación a realizar en el acceso directo.</param>
        private void CreateShortcut(String drive, String title, DriveOperationType operationType)
        {
            // Only Eject and Close give the shortcut a file name. Any other operation type leaves
            // the suggested name empty.
            String fileName = String.Empty;
            switch (operationType)
            {
                case DriveOperationType.Eject:
                    fileName = Resources.Eject + " " + title;
                    break;
                case DriveOperationType.Close:
                    fileName = Resources.Close + " " + title;
                    break;
            }

            // The dialog starts on the desktop and suggests the operation plus the title, for
            // example "Eject ALL drives" style names.
            savefiledialogShortcut.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            savefiledialogShortcut.FileName = fileName;

            // Si se cancela el proceso, termina aquí mismo.
            if (savefiledialogShortcut.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Any failure while writing the shortcut is shown to the user instead of being passed
            // up to the menu handler.
            try
            {
                WindowsShell.CreateShortcut(savefiledialogShortcut.FileName, drive, fileName, operationType);
            }
            catch (Exception ex)
            {
                FormMessage.ShowMessage(Program.TextsResource.GetText(this, "ShortcutCreationError") + Environment.NewLine + ex.Message, "Error", this, true);
            }
        }

        /// <summary>
        /// Establece el estado del menú 'Mostrar siempre por delante'.
        /// </summary>
        private void SetStateOfShowOnTopMenu()
        {
            this.menuitemShowTop.Checked = Settings.Default.ShowTop;
        }
    }
}
