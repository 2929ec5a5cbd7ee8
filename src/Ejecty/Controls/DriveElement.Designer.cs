using System.Drawing;

namespace Ejecty.Controls
{
    partial class DriveElement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private IceButton buttonEject;
        private System.Windows.Forms.Label labelVolumeLabel;
        private System.Windows.Forms.Label labelName;
        private IceButton buttonClose;
        private System.Windows.Forms.ToolTip tooltipDrive;
        private IceButton buttonSettings;
        private System.Windows.Forms.PictureBox pictureboxDefault;
        private System.Windows.Forms.ContextMenuStrip contextmenuMenu;
        private Separator separatorLabel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelVolumeLabel = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.tooltipDrive = new System.Windows.Forms.ToolTip(this.components);
            this.pictureboxDefault = new System.Windows.Forms.PictureBox();
            this.buttonSettings = new Ejecty.Controls.IceButton();
            this.contextmenuMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.separatorLabel = new Ejecty.Controls.Separator();
            this.buttonClose = new Ejecty.Controls.IceButton();
            this.buttonEject = new Ejecty.Controls.IceButton();
            var menuSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            var menuInformation = new System.Windows.Forms.ToolStripMenuItem();
            var menuOpenWE = new System.Windows.Forms.ToolStripMenuItem();
            var menuSep1 = new System.Windows.Forms.ToolStripSeparator();
            var menuCreateShortcut = new System.Windows.Forms.ToolStripMenuItem();
            var menuCreateShortcutEject = new System.Windows.Forms.ToolStripMenuItem();
            var menuCreateShortcutClose = new System.Windows.Forms.ToolStripMenuItem();
            var menuCreateShortcutBoth = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxDefault)).BeginInit();
            this.contextmenuMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuSetDefault
            // 
            menuSetDefault.Image = global::Ejecty.Properties.Resources.Default_16;
            menuSetDefault.Name = "menuSetDefault";
            menuSetDefault.Size = new System.Drawing.Size(213, 22);
            menuSetDefault.Text = "Set as &default";
            menuSetDefault.Click += new System.EventHandler(this.menuSetDefault_Click);
            // 
            // menuInformation
            // 
            menuInformation.Image = global::Ejecty.Properties.Resources.Info_24;
            menuInformation.Name = "menuInformation";
            menuInformation.Size = new System.Drawing.Size(213, 22);
            menuInformation.Text = "Drive &information...";
            menuInformation.Click += new System.EventHandler(this.menuInformation_Click);
            // 
            // menuOpenWE
            // 
            menuOpenWE.Image = global::Ejecty.Properties.Resources.Explorer_16;
            menuOpenWE.Name = "menuOpenWE";
            menuOpenWE.Size = new System.Drawing.Size(213, 22);
            menuOpenWE.Text = "&Open in Windows Explorer";
            menuOpenWE.Click += new System.EventHandler(this.menuOpenWE_Click);
            // 
            // menuSep1
            // 
            menuSep1.Name = "menuSep1";
            menuSep1.Size = new System.Drawing.Size(210, 6);
            // 
            // menuCreateShortcut
            // 
            menuCreateShortcut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuCreateShortcutEject,
            menuCreateShortcutClose,
            menuCreateShortcutBoth});
            menuCreateShortcut.Image = global::Ejecty.Properties.Resources.Shortcut_16;
            menuCreateShortcut.Name = "menuCreateShortcut";
            menuCreateShortcut.Size = new System.Drawing.Size(213, 22);
            menuCreateShortcut.Text = "Create shortc&ut";
            // 
            // menuCreateShortcutEject
            // 
            menuCreateShortcutEject.Name = "menuCreateShortcutEject";
            menuCreateShortcutEject.Size = new System.Drawing.Size(112, 22);
            menuCreateShortcutEject.Text = "&Eject...";
            menuCreateShortcutEject.Click += new System.EventHandler(this.menuCreateShortcutEject_Click);
            // 
            // menuCreateShortcutClose
            // 
            menuCreateShortcutClose.Name = "menuCreateShortcutClose";
            menuCreateShortcutClose.Size = new System.Drawing.Size(112, 22);
            menuCreateShortcutClose.Text = "&Close...";
            menuCreateShortcutClose.Click += new System.EventHandler(this.menuCreateShortcutClose_Click);
            // 
            // menuCreateShortcutBoth
            // 
            menuCreateShortcutBoth.Name = "menuCreateShortcutBoth";
            menuCreateShortcutBoth.Size = new System.Drawing.Size(112, 22);
            menuCreateShortcutBoth.Text = "Both...";
            menuCreateShortcutBoth.Click += new System.EventHandler(this.menuCreateShortcutBoth_Click);
            // 
            // labelVolumeLabel
            // 
            this.labelVolumeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVolumeLabel.AutoEllipsis = true;
            this.labelVolumeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVolumeLabel.Location = new System.Drawing.Point(49, 97);
            this.labelVolumeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.labelVolumeLabel.Name = "labelVolumeLabel";
            this.labelVolumeLabel.Size = new System.Drawing.Size(218, 15);
            this.labelVolumeLabel.TabIndex = 4;
            // 
            // labelName
            // 
            this.labelName.BackColor = Color.FromArgb(199, 211, 248);
            this.labelName.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(2, 3);
            this.labelName.Margin = new System.Windows.Forms.Padding(0);
            this.labelName.Name = "labelName";
            this.labelName.Padding = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.labelName.Size = new System.Drawing.Size(40, 113);
            this.labelName.TabIndex = 0;
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureboxDefault
            // 
            this.pictureboxDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureboxDefault.Image = global::Ejecty.Properties.Resources.Default_16;
            this.pictureboxDefault.Location = new System.Drawing.Point(236, 60);
            this.pictureboxDefault.Name = "pictureboxDefault";
            this.pictureboxDefault.Size = new System.Drawing.Size(16, 16);
            this.pictureboxDefault.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureboxDefault.TabIndex = 4;
            this.pictureboxDefault.TabStop = false;
            this.tooltipDrive.SetToolTip(this.pictureboxDefault, "This drive is default drive");
            this.pictureboxDefault.Visible = false;
            // 
            // buttonSettings
            // 
            this.buttonSettings.ActiveColor = Color.FromArgb(181, 230, 29);
            this.buttonSettings.ActiveFontColor = Color.FromArgb(34, 177, 76);
            this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSettings.Image = global::Ejecty.Properties.Resources.Menu_24;
            this.buttonSettings.Location = new System.Drawing.Point(228, 11);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(34, 38);
            this.buttonSettings.SpaceImage = 0;
            this.buttonSettings.SpaceText = 0;
            this.buttonSettings.TabIndex = 3;
            this.tooltipDrive.SetToolTip(this.buttonSettings, "Drive options");
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // contextmenuMenu
            // 
            this.contextmenuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuSetDefault,
            menuInformation,
            menuOpenWE,
            menuSep1,
            menuCreateShortcut});
            this.contextmenuMenu.Name = "contextmenuMenu";
            this.contextmenuMenu.Size = new System.Drawing.Size(214, 98);
            // 
            // separatorLabel
            // 
            this.separatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLabel.ForeColor = Color.FromArgb(146, 164, 220);
            this.separatorLabel.GradientMode = true;
            this.separatorLabel.Location = new System.Drawing.Point(49, 90);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.SeparatorHeight = 0;
            this.separatorLabel.Size = new System.Drawing.Size(218, 1);
            this.separatorLabel.TabIndex = int.MaxValue;
            this.separatorLabel.TabStop = false;
            this.separatorLabel.Visible = false;
            // 
            // buttonClose
            // 
            this.buttonClose.ActiveColor = Color.FromArgb(255, 194, 14);
            this.buttonClose.ActiveFontColor = Color.FromArgb(244, 122, 0);
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Image = global::Ejecty.Properties.Resources.Close_48;
            this.buttonClose.Location = new System.Drawing.Point(137, 9);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 73);
            this.buttonClose.SpaceImage = 0;
            this.buttonClose.SpaceText = 0;
            this.buttonClose.TabIndex = 2;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonEject
            // 
            this.buttonEject.ActiveColor = Color.FromArgb(255, 194, 14);
            this.buttonEject.ActiveFontColor = Color.FromArgb(244, 122, 0);
            this.buttonEject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonEject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEject.Image = global::Ejecty.Properties.Resources.Eject_48;
            this.buttonEject.Location = new System.Drawing.Point(49, 9);
            this.buttonEject.Name = "buttonEject";
            this.buttonEject.Size = new System.Drawing.Size(85, 73);
            this.buttonEject.SpaceImage = 0;
            this.buttonEject.SpaceText = 0;
            this.buttonEject.TabIndex = 1;
            this.buttonEject.TabStop = false;
            this.buttonEject.Text = "Eject";
            this.buttonEject.UseVisualStyleBackColor = true;
            this.buttonEject.Click += new System.EventHandler(this.buttonEject_Click);
            // 
            // DriveElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(238, 242, 253);
            this.Controls.Add(this.labelVolumeLabel);
            this.Controls.Add(this.separatorLabel);
            this.Controls.Add(this.pictureboxDefault);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.buttonEject);
            this.MinimumSize = new System.Drawing.Size(270, 0);
            this.Name = "DriveElement";
            this.Size = new System.Drawing.Size(270, 120);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DriveElement_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxDefault)).EndInit();
            this.contextmenuMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
