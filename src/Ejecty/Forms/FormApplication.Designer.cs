namespace Ejecty.Forms
{
    partial class FormApplication
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
                this.penBorder.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApplication));
            this.buttonHelp = new System.Windows.Forms.Button();
            System.Windows.Forms.Button buttonExit;
            System.Windows.Forms.ToolStripMenuItem menuEject;
            System.Windows.Forms.ToolStripMenuItem menuClose;
            System.Windows.Forms.ToolStripSeparator separator3;
            System.Windows.Forms.ToolStripMenuItem menuEjectDefault;
            System.Windows.Forms.ToolStripMenuItem menuCloseDefault;
            this.panelSurface = new System.Windows.Forms.Panel();
            this.panelDrives = new System.Windows.Forms.Panel();
            this.tooltipApplication = new System.Windows.Forms.ToolTip(this.components);
            this.buttonOperations = new Ejecty.Controls.IceButton();
            this.buttonCloseAll = new Ejecty.Controls.IceButton();
            this.buttonEjectAll = new Ejecty.Controls.IceButton();
            this.buttonOptions = new Ejecty.Controls.IceButton();
            this.buttonInformation = new Ejecty.Controls.IceButton();
            this.savefiledialogShortcut = new System.Windows.Forms.SaveFileDialog();
            this.contextmenuOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            System.Windows.Forms.ToolStripSeparator toolstripseparator04;
            this.menuitemShowTop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemCreateShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemCreateShortcutIndexed = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuOperations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitemEjectLoaded = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemEjectEmpty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemEjectClosed = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemCloseEjected = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemReverseEjectClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemEjectDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemCloseDefault = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuRefresh;
            System.Windows.Forms.ToolStripSeparator separator2;
            System.Windows.Forms.PictureBox picboxComputer;
            System.Windows.Forms.PictureBox picboxDisk;
            System.Windows.Forms.Panel panelBottom;
            System.Windows.Forms.PictureBox picboxLogo;
            System.Windows.Forms.PictureBox picboxSeparatorDown;
            System.Windows.Forms.PictureBox picboxSeparatorUp;
            this.buttonSettings = new Ejecty.Controls.IceButton();

            buttonExit = new System.Windows.Forms.Button();
            menuEject = new System.Windows.Forms.ToolStripMenuItem();
            menuClose = new System.Windows.Forms.ToolStripMenuItem();
            separator3 = new System.Windows.Forms.ToolStripSeparator();
            menuEjectDefault = new System.Windows.Forms.ToolStripMenuItem();
            menuCloseDefault = new System.Windows.Forms.ToolStripMenuItem();
            toolstripseparator04 = new System.Windows.Forms.ToolStripSeparator();
            menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            separator2 = new System.Windows.Forms.ToolStripSeparator();
            picboxComputer = new System.Windows.Forms.PictureBox();
            picboxDisk = new System.Windows.Forms.PictureBox();
            panelBottom = new System.Windows.Forms.Panel();
            picboxLogo = new System.Windows.Forms.PictureBox();
            picboxSeparatorDown = new System.Windows.Forms.PictureBox();
            picboxSeparatorUp = new System.Windows.Forms.PictureBox();
            this.panelSurface.SuspendLayout();
            this.contextmenuOptions.SuspendLayout();
            this.contextmenuOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picboxComputer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picboxDisk).BeginInit();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picboxLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picboxSeparatorDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picboxSeparatorUp).BeginInit();
            this.SuspendLayout();
            // 
            // menuEject
            // 
            menuEject.Name = "menuitemCreateShortcutEjectAll";
            menuEject.Size = new System.Drawing.Size(152, 22);
            menuEject.Text = "Eject &all...";
            menuEject.Click += new System.EventHandler(this.menuitemCreateShortcutEjectAll_Click);
            // 
            // menuClose
            // 
            menuClose.Name = "menuitemCreateShortcutCloseAll";
            menuClose.Size = new System.Drawing.Size(152, 22);
            menuClose.Text = "Close a&ll...";
            menuClose.Click += new System.EventHandler(this.menuitemCreateShortcutCloseAll_Click);
            // 
            // separator3
            // 
            separator3.Name = "toolStripSeparator3";
            separator3.Size = new System.Drawing.Size(149, 6);
            // 
            // menuEjectDefault
            // 
            menuEjectDefault.Name = "menuitemCreateShortcutEjectDefault";
            menuEjectDefault.Size = new System.Drawing.Size(152, 22);
            menuEjectDefault.Text = "Eject &default...";
            menuEjectDefault.Click += new System.EventHandler(this.menuitemCreateShortcutEjectDefault_Click);
            // 
            // menuCloseDefault
            // 
            menuCloseDefault.Name = "menuitemCreateShortcutCloseDefault";
            menuCloseDefault.Size = new System.Drawing.Size(152, 22);
            menuCloseDefault.Text = "Close de&fault...";
            menuCloseDefault.Click += new System.EventHandler(this.menuitemCreateShortcutCloseDefault_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Image = global::Ejecty.Properties.Resources.Help_24;
            this.buttonHelp.Location = new System.Drawing.Point(94, 0);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.buttonHelp.Size = new System.Drawing.Size(35, 34);
            this.buttonHelp.TabIndex = 8;
            this.tooltipApplication.SetToolTip(this.buttonHelp, "Help & Resources");
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonExit
            // 
            buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            buttonExit.BackColor = System.Drawing.Color.Transparent;
            buttonExit.FlatAppearance.BorderSize = 0;
            buttonExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonExit.Image = global::Ejecty.Properties.Resources.Exit_24;
            buttonExit.Location = new System.Drawing.Point(132, 0);
            buttonExit.Name = "buttonExit";
            buttonExit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            buttonExit.Size = new System.Drawing.Size(35, 34);
            buttonExit.TabIndex = 9;
            this.tooltipApplication.SetToolTip(buttonExit, "Exit application");
            buttonExit.UseVisualStyleBackColor = false;
            buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // picboxComputer
            // 
            picboxComputer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            picboxComputer.Image = global::Ejecty.Properties.Resources.Computer_48;
            picboxComputer.Location = new System.Drawing.Point(121, 4);
            picboxComputer.Name = "pictureBox1";
            picboxComputer.Size = new System.Drawing.Size(48, 48);
            picboxComputer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picboxComputer.TabIndex = 0;
            picboxComputer.TabStop = false;
            // 
            // picboxDisk
            // 
            picboxDisk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            picboxDisk.Image = global::Ejecty.Properties.Resources.Disk_48;
            picboxDisk.Location = new System.Drawing.Point(121, 339);
            picboxDisk.Name = "pictureBox2";
            picboxDisk.Size = new System.Drawing.Size(48, 48);
            picboxDisk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picboxDisk.TabIndex = 1;
            picboxDisk.TabStop = false;
            // 
            // menuRefresh
            // 
            menuRefresh.Image = global::Ejecty.Properties.Resources.Refresh_16;
            menuRefresh.Name = "menuitemRefresh";
            menuRefresh.Size = new System.Drawing.Size(199, 22);
            menuRefresh.Text = "&Refresh";
            menuRefresh.ToolTipText = "Refresh drives and list of drives";
            menuRefresh.Click += new System.EventHandler(this.menuitemRefresh_Click);
            // 
            // toolstripseparator04
            // 
            toolstripseparator04.Name = "toolStripSeparator2";
            toolstripseparator04.Size = new System.Drawing.Size(196, 6);
            // 
            // separator2
            // 
            separator2.Name = "toolStripSeparator4";
            separator2.Size = new System.Drawing.Size(216, 6);
            // 
            // menuitemShowTop
            // 
            this.menuitemShowTop.Image = global::Ejecty.Properties.Resources.ShowTop_16;
            this.menuitemShowTop.Name = "menuitemShowTop";
            this.menuitemShowTop.Size = new System.Drawing.Size(199, 22);
            this.menuitemShowTop.Text = "Show on &Top";
            this.menuitemShowTop.ToolTipText = "Display application always on top of other applications";
            this.menuitemShowTop.Click += new System.EventHandler(this.menuitemShowTop_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(217)))), ((int)(((byte)(234)))));
            this.buttonSettings.ActiveFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(232)))));
            this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettings.ForeColor = System.Drawing.Color.Black;
            this.buttonSettings.Image = global::Ejecty.Properties.Resources.Settings_24;
            this.buttonSettings.Location = new System.Drawing.Point(337, 287);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(70, 62);
            this.buttonSettings.SpaceImage = 5;
            this.buttonSettings.SpaceText = 2;
            this.buttonSettings.TabIndex = 2;
            this.buttonSettings.Text = "Settings";
            this.tooltipApplication.SetToolTip(this.buttonSettings, "Settings & Configuration");
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // panelSurface
            // 
            this.panelSurface.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.panelSurface.BackColor = System.Drawing.Color.White;
            this.panelSurface.Controls.Add(picboxSeparatorUp);
            this.panelSurface.Controls.Add(picboxSeparatorDown);
            this.panelSurface.Controls.Add(this.panelDrives);
            this.panelSurface.Controls.Add(picboxDisk);
            this.panelSurface.Controls.Add(picboxComputer);
            this.panelSurface.Location = new System.Drawing.Point(6, 5);
            this.panelSurface.Name = "panelSurface";
            this.panelSurface.Size = new System.Drawing.Size(310, 391);
            this.panelSurface.TabIndex = 0;
            // 
            // picboxSeparatorUp
            // 
            picboxSeparatorUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            picboxSeparatorUp.BackgroundImage = global::Ejecty.Properties.Resources.Panel_Separator_Up;
            picboxSeparatorUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            picboxSeparatorUp.Image = global::Ejecty.Properties.Resources.Panel_Separator_Up;
            picboxSeparatorUp.Location = new System.Drawing.Point(0, 53);
            picboxSeparatorUp.Name = "picboxSeparatorUp";
            picboxSeparatorUp.Size = new System.Drawing.Size(310, 14);
            picboxSeparatorUp.TabIndex = 3;
            picboxSeparatorUp.TabStop = false;
            // 
            // picboxSeparatorDown
            // 
            picboxSeparatorDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            picboxSeparatorDown.BackgroundImage = global::Ejecty.Properties.Resources.Panel_Separator_Down;
            picboxSeparatorDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            picboxSeparatorDown.Image = global::Ejecty.Properties.Resources.Panel_Separator_Down;
            picboxSeparatorDown.Location = new System.Drawing.Point(0, 324);
            picboxSeparatorDown.Name = "picboxSeparatorDown";
            picboxSeparatorDown.Size = new System.Drawing.Size(310, 14);
            picboxSeparatorDown.TabIndex = 2;
            picboxSeparatorDown.TabStop = false;
            // 
            // panelDrives
            // 
            this.panelDrives.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDrives.AutoScroll = true;
            this.panelDrives.Location = new System.Drawing.Point(5, 67);
            this.panelDrives.Name = "panelDrives";
            this.panelDrives.Size = new System.Drawing.Size(305, 257);
            this.panelDrives.TabIndex = 0;
            // 
            // buttonOperations
            // 
            this.buttonOperations.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(210)))), ((int)(((byte)(101)))));
            this.buttonOperations.ActiveFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(122)))), ((int)(((byte)(0)))));
            this.buttonOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOperations.Image = global::Ejecty.Properties.Resources.Operation;
            this.buttonOperations.Location = new System.Drawing.Point(457, 110);
            this.buttonOperations.Name = "buttonOperations";
            this.buttonOperations.Size = new System.Drawing.Size(27, 80);
            this.buttonOperations.SpaceImage = 0;
            this.buttonOperations.SpaceText = 0;
            this.buttonOperations.TabIndex = 10;
            this.tooltipApplication.SetToolTip(this.buttonOperations, "Additional operations");
            this.buttonOperations.UseVisualStyleBackColor = true;
            this.buttonOperations.Click += new System.EventHandler(this.buttonOperations_Click);
            // 
            // buttonCloseAll
            // 
            this.buttonCloseAll.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(14)))));
            this.buttonCloseAll.ActiveFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(122)))), ((int)(((byte)(0)))));
            this.buttonCloseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCloseAll.ForeColor = System.Drawing.Color.Black;
            this.buttonCloseAll.Image = global::Ejecty.Properties.Resources.Close_48;
            this.buttonCloseAll.Location = new System.Drawing.Point(397, 110);
            this.buttonCloseAll.Name = "buttonCloseAll";
            this.buttonCloseAll.Size = new System.Drawing.Size(56, 80);
            this.buttonCloseAll.SpaceImage = 1;
            this.buttonCloseAll.SpaceText = 2;
            this.buttonCloseAll.TabIndex = 5;
            this.buttonCloseAll.Text = "Close All";
            this.tooltipApplication.SetToolTip(this.buttonCloseAll, "Close all CD/DVD-Rom drives door");
            this.buttonCloseAll.UseVisualStyleBackColor = true;
            this.buttonCloseAll.Click += new System.EventHandler(this.buttonCloseAll_Click);
            // 
            // buttonEjectAll
            // 
            this.buttonEjectAll.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(14)))));
            this.buttonEjectAll.ActiveFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(122)))), ((int)(((byte)(0)))));
            this.buttonEjectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEjectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEjectAll.ForeColor = System.Drawing.Color.Black;
            this.buttonEjectAll.Image = global::Ejecty.Properties.Resources.Eject_48;
            this.buttonEjectAll.Location = new System.Drawing.Point(337, 110);
            this.buttonEjectAll.Name = "buttonEjectAll";
            this.buttonEjectAll.Size = new System.Drawing.Size(56, 80);
            this.buttonEjectAll.SpaceImage = 1;
            this.buttonEjectAll.SpaceText = 2;
            this.buttonEjectAll.TabIndex = 4;
            this.buttonEjectAll.Text = "Eject All";
            this.tooltipApplication.SetToolTip(this.buttonEjectAll, "Eject all CD/DVD-Rom drives door");
            this.buttonEjectAll.UseVisualStyleBackColor = true;
            this.buttonEjectAll.Click += new System.EventHandler(this.buttonEjectAll_Click);
            // 
            // buttonOptions
            // 
            this.buttonOptions.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(217)))), ((int)(((byte)(234)))));
            this.buttonOptions.ActiveFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(232)))));
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOptions.ForeColor = System.Drawing.Color.Black;
            this.buttonOptions.Image = global::Ejecty.Properties.Resources.Menu_24;
            this.buttonOptions.Location = new System.Drawing.Point(413, 287);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(70, 62);
            this.buttonOptions.SpaceImage = 5;
            this.buttonOptions.SpaceText = 2;
            this.buttonOptions.TabIndex = 3;
            this.buttonOptions.Text = "Options";
            this.tooltipApplication.SetToolTip(this.buttonOptions, "Options & Additional items");
            this.buttonOptions.UseVisualStyleBackColor = true;
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // buttonInformation
            // 
            this.buttonInformation.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(217)))), ((int)(((byte)(234)))));
            this.buttonInformation.ActiveFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(232)))));
            this.buttonInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.buttonInformation.ForeColor = System.Drawing.Color.Black;
            this.buttonInformation.Image = global::Ejecty.Properties.Resources.Info_24;
            this.buttonInformation.Location = new System.Drawing.Point(337, 220);
            this.buttonInformation.Name = "buttonInformation";
            this.buttonInformation.Size = new System.Drawing.Size(146, 60);
            this.buttonInformation.SpaceImage = 5;
            this.buttonInformation.SpaceText = 3;
            this.buttonInformation.TabIndex = 1;
            this.buttonInformation.Text = "CD/DVD-Rom Drives";
            this.tooltipApplication.SetToolTip(this.buttonInformation, "Information about your CD/DVD-Rom drives");
            this.buttonInformation.UseVisualStyleBackColor = true;
            this.buttonInformation.Click += new System.EventHandler(this.buttonInformation_Click);
            // 
            // savefiledialogShortcut
            // 
            this.savefiledialogShortcut.DefaultExt = "lnk";
            this.savefiledialogShortcut.Filter = "Shortcut (*.lnk)|*.lnk";
            this.savefiledialogShortcut.Title = "Create shortcut";
            // 
            // contextmenuOptions
            // 
            this.contextmenuOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuRefresh,
            this.menuitemShowTop,
            toolstripseparator04,
            this.menuitemCreateShortcut,
            this.menuitemCreateShortcutIndexed});
            this.contextmenuOptions.Name = "contextmenuOptions";
            this.contextmenuOptions.Size = new System.Drawing.Size(200, 98);
            // 
            // menuitemCreateShortcut
            // 
            this.menuitemCreateShortcut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuEject,
            menuClose,
            separator3,
            menuEjectDefault,
            menuCloseDefault});
            this.menuitemCreateShortcut.Image = global::Ejecty.Properties.Resources.Shortcut_16;
            this.menuitemCreateShortcut.Name = "menuitemCreateShortcut";
            this.menuitemCreateShortcut.Size = new System.Drawing.Size(199, 22);
            this.menuitemCreateShortcut.Text = "Create shortc&ut";
            // 
            // menuitemCreateShortcutIndexed
            // 
            this.menuitemCreateShortcutIndexed.Image = global::Ejecty.Properties.Resources.Shortcut_16;
            this.menuitemCreateShortcutIndexed.Name = "menuitemCreateShortcutIndexed";
            this.menuitemCreateShortcutIndexed.Size = new System.Drawing.Size(199, 22);
            this.menuitemCreateShortcutIndexed.Text = "Create &indexed shortcut";
            // 
            // contextmenuOperations
            // 
            this.contextmenuOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemEjectLoaded,
            this.menuitemEjectEmpty,
            this.menuitemEjectClosed,
            this.menuitemCloseEjected,
            this.menuitemReverseEjectClose,
            separator2,
            this.menuitemEjectDefault,
            this.menuitemCloseDefault});
            this.contextmenuOperations.Name = "contextmenuOperations";
            this.contextmenuOperations.Size = new System.Drawing.Size(220, 164);
            // 
            // menuitemEjectLoaded
            // 
            this.menuitemEjectLoaded.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectLoaded.Image")));
            this.menuitemEjectLoaded.Name = "menuitemEjectLoaded";
            this.menuitemEjectLoaded.ShortcutKeyDisplayString = "O";
            this.menuitemEjectLoaded.Size = new System.Drawing.Size(219, 22);
            this.menuitemEjectLoaded.Text = "Eject l&oaded drives";
            this.menuitemEjectLoaded.Click += new System.EventHandler(this.menuitemEjectLoaded_Click);
            // 
            // menuitemEjectEmpty
            // 
            this.menuitemEjectEmpty.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectEmpty.Image")));
            this.menuitemEjectEmpty.Name = "menuitemEjectEmpty";
            this.menuitemEjectEmpty.ShortcutKeyDisplayString = "M";
            this.menuitemEjectEmpty.Size = new System.Drawing.Size(219, 22);
            this.menuitemEjectEmpty.Text = "Eject e&mpty drives";
            this.menuitemEjectEmpty.Click += new System.EventHandler(this.menuitemEjectEmpty_Click);
            // 
            // menuitemEjectClosed
            // 
            this.menuitemEjectClosed.Image = ((System.Drawing.Image)(resources.GetObject("menuitemEjectClosed.Image")));
            this.menuitemEjectClosed.Name = "menuitemEjectClosed";
            this.menuitemEjectClosed.ShortcutKeyDisplayString = "V";
            this.menuitemEjectClosed.Size = new System.Drawing.Size(219, 22);
            this.menuitemEjectClosed.Text = "Eject closed dri&ves";
            this.menuitemEjectClosed.Click += new System.EventHandler(this.menuitemEjectClosed_Click);
            // 
            // menuitemCloseEjected
            // 
            this.menuitemCloseEjected.Image = global::Ejecty.Properties.Resources.Close_16;
            this.menuitemCloseEjected.Name = "menuitemCloseEjected";
            this.menuitemCloseEjected.ShortcutKeyDisplayString = "T";
            this.menuitemCloseEjected.Size = new System.Drawing.Size(219, 22);
            this.menuitemCloseEjected.Text = "Close ejec&ted drives";
            this.menuitemCloseEjected.Click += new System.EventHandler(this.menuitemCloseEjected_Click);
            // 
            // menuitemReverseEjectClose
            // 
            this.menuitemReverseEjectClose.Image = global::Ejecty.Properties.Resources.Reverse_16;
            this.menuitemReverseEjectClose.Name = "menuitemReverseEjectClose";
            this.menuitemReverseEjectClose.ShortcutKeyDisplayString = "R";
            this.menuitemReverseEjectClose.Size = new System.Drawing.Size(219, 22);
            this.menuitemReverseEjectClose.Text = "&Reverse ejected && closed";
            this.menuitemReverseEjectClose.Click += new System.EventHandler(this.menuitemReverseEjectClose_Click);
            // 
            // menuitemEjectDefault
            // 
            this.menuitemEjectDefault.Image = global::Ejecty.Properties.Resources.Eject_16;
            this.menuitemEjectDefault.Name = "menuitemEjectDefault";
            this.menuitemEjectDefault.ShortcutKeyDisplayString = "D";
            this.menuitemEjectDefault.Size = new System.Drawing.Size(219, 22);
            this.menuitemEjectDefault.Click += new System.EventHandler(this.menuitemEjectDefault_Click);
            // 
            // menuitemCloseDefault
            // 
            this.menuitemCloseDefault.Image = global::Ejecty.Properties.Resources.Close_16;
            this.menuitemCloseDefault.Name = "menuitemCloseDefault";
            this.menuitemCloseDefault.ShortcutKeyDisplayString = "F";
            this.menuitemCloseDefault.Size = new System.Drawing.Size(219, 22);
            this.menuitemCloseDefault.Click += new System.EventHandler(this.menuitemCloseDefault_Click);
            // 
            // panelBottom
            // 
            panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            panelBottom.BackgroundImage = global::Ejecty.Properties.Resources.CopyrightBar;
            panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            panelBottom.Controls.Add(buttonExit);
            panelBottom.Controls.Add(this.buttonHelp);
            panelBottom.Location = new System.Drawing.Point(325, 367);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(174, 34);
            panelBottom.TabIndex = 12;
            // 
            // picboxLogo
            // 
            picboxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            picboxLogo.Image = global::Ejecty.Properties.Resources.TitleLogo_Simple;
            picboxLogo.Location = new System.Drawing.Point(322, 0);
            picboxLogo.Name = "picboxTitleLogo";
            picboxLogo.Size = new System.Drawing.Size(177, 87);
            picboxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picboxLogo.TabIndex = 11;
            picboxLogo.TabStop = false;
            // 
            // FormApplication
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(236)))), ((int)(((byte)(252)))));
            this.ClientSize = new System.Drawing.Size(499, 401);
            this.Controls.Add(panelBottom);
            this.Controls.Add(picboxLogo);
            this.Controls.Add(this.buttonOperations);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonCloseAll);
            this.Controls.Add(this.buttonEjectAll);
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.buttonInformation);
            this.Controls.Add(this.panelSurface);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Ejecty.Properties.Settings.Default, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("TopMost", global::Ejecty.Properties.Settings.Default, "ShowTop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::Ejecty.Properties.Settings.Default.Location;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(515, 1000);
            this.MinimumSize = new System.Drawing.Size(515, 440);
            this.Name = "FormApplication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Jalnolio Ejecty";
            this.TopMost = global::Ejecty.Properties.Settings.Default.ShowTop;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApplication_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormApplication_FormClosed);
            this.Load += new System.EventHandler(this.FormApplication_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormApplication_Paint);
            ((System.ComponentModel.ISupportInitialize)(picboxComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picboxDisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picboxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picboxSeparatorDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picboxSeparatorUp)).EndInit();
            panelBottom.ResumeLayout(false);
            this.panelSurface.ResumeLayout(false);
            this.panelSurface.PerformLayout();
            this.contextmenuOptions.ResumeLayout(false);
            this.contextmenuOperations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Controls.IceButton buttonInformation;
        private Controls.IceButton buttonOptions;
        private System.Windows.Forms.ToolTip tooltipApplication;
        private Controls.IceButton buttonEjectAll;
        private Controls.IceButton buttonCloseAll;
        private System.Windows.Forms.Button buttonHelp;
        private Controls.IceButton buttonSettings;
        private System.Windows.Forms.SaveFileDialog savefiledialogShortcut;
        private System.Windows.Forms.ContextMenuStrip contextmenuOptions;
        private System.Windows.Forms.ToolStripMenuItem menuitemCreateShortcut;
        private System.Windows.Forms.ToolStripMenuItem menuitemCreateShortcutIndexed;
        private Controls.IceButton buttonOperations;
        private System.Windows.Forms.ContextMenuStrip contextmenuOperations;
        private System.Windows.Forms.ToolStripMenuItem menuitemEjectLoaded;
        private System.Windows.Forms.ToolStripMenuItem menuitemEjectEmpty;
        private System.Windows.Forms.ToolStripMenuItem menuitemCloseEjected;
        private System.Windows.Forms.ToolStripMenuItem menuitemReverseEjectClose;
        private System.Windows.Forms.ToolStripMenuItem menuitemEjectClosed;
        private System.Windows.Forms.ToolStripMenuItem menuitemEjectDefault;
        private System.Windows.Forms.ToolStripMenuItem menuitemCloseDefault;
        private System.Windows.Forms.ToolStripMenuItem menuitemShowTop;
        private System.Windows.Forms.Panel panelSurface;
        private System.Windows.Forms.Panel panelDrives;

        #endregion
    }
}
