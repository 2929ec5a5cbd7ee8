/*
 * Shows a small borderless, topmost popup that names a drive and whether it was ejected or closed,
 * then closes itself. The static ShowNotification methods build the form. Load arms a tick
 * counter, Shown starts the timer, and each tick counts down, fading the window over the last
 * ticks. Any key press, or a click on any control, ends it early through PerformExit.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Library;
using Ejecty.Properties;

namespace Ejecty.Forms
{
    public class FormNotification : Form
    {
        /// <summary>
        /// Number of timer ticks before the popup closes itself.
        /// </summary>
        private const short COUNTER = 15;
        private short timeCounter;
        private Label labelDrive;
        private Label labelOperation;

        private PictureBox pictureboxOperation;
        private System.ComponentModel.IContainer components;
        private Timer timerNotification;

        private FormNotification()
        {
            InitializeComponent();
        }

        public FormNotification(string drive, DriveOperationType operationType) : this()
        {
            labelDrive.Text = drive;

            // Any other operation type leaves the label empty and the picture unset.
            switch (operationType)
            {
                case DriveOperationType.Eject:
                    labelOperation.Text = Resources.Eject;
                    pictureboxOperation.Image = Resources.Eject_48;
                    break;

                case DriveOperationType.Close:
                    labelOperation.Text = Resources.Close;
                    pictureboxOperation.Image = Resources.Close_48;
                    break;
            }
        }

        private void FormNotification_Load(object sender, EventArgs e)
        {
            // With the timer's default 100 ms interval, 15 ticks is about 1.5 seconds.
            Width = 78;
            timeCounter = COUNTER;
        }

        private void FormNotification_Shown(object sender, EventArgs e)
        {
            timerNotification.Start();
        }

        private void FormNotification_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel frame on the form's edge; the form's 1-pixel left, right and bottom
            // padding keeps the docked panel off it.
            e.Graphics.DrawRectangle(Pens.SteelBlue, 0, 0, Width - 1, Height - 1);
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // ORed onto the base flags so the default class styles are kept.
                cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
                return cp;
            }
        }

        private void timerNotification_Tick(object sender, EventArgs e)
        {
            timeCounter--;

            if (timeCounter < 5)
            {
                // At counter values 4 down to 0 this runs five times, so opacity reaches 0.5 at
                // the close.
                Opacity -= 0.1;
            }

            if (timeCounter == 0)
            {
                PerformExit();
            }
        }

        private void FormNotification_KeyDown(object sender, KeyEventArgs e)
        {
            PerformExit();
            // KeyPreview lets the form see keys first, and Handled keeps them from reaching child
            // controls.
            e.Handled = true;
        }

        private void FormNotification_MouseDown(object sender, MouseEventArgs e)
        {
            PerformExit();
        }

        private void PerformExit()
        {
            // Stopped before Close so no further tick fires on a closing form.
            timerNotification.Stop();
            Close();
        }

        public static void ShowNotification(char drive, DriveOperationType operationType)
        {
            ShowNotification(LetterManagement.GetDriveLetter(drive, false), operationType);
        }

        public static void ShowNotification(string drive, DriveOperationType operationType)
        {
            FormNotification form = new FormNotification(drive, operationType);

            if (CommandLineManagement.HasCommand)
            {
                // A modal form is not disposed by Close, so it is disposed here once ShowDialog
                // returns.
                form.ShowDialog();
                form.Dispose();
                return;
            }

            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelOperation = new System.Windows.Forms.Label();
            this.labelDrive = new System.Windows.Forms.Label();
            this.pictureboxOperation = new System.Windows.Forms.PictureBox();
            this.timerNotification = new System.Windows.Forms.Timer(this.components);
            System.Windows.Forms.PictureBox pictureboxComputer = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureboxDisk = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(pictureboxComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureboxDisk)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureboxComputer
            // 
            pictureboxComputer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureboxComputer.Image = global::Ejecty.Properties.Resources.Computer_48;
            pictureboxComputer.Location = new System.Drawing.Point(15, 12);
            pictureboxComputer.Name = "pictureboxComputer";
            pictureboxComputer.Size = new System.Drawing.Size(48, 48);
            pictureboxComputer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureboxComputer.TabIndex = 5;
            pictureboxComputer.TabStop = false;
            pictureboxComputer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            // 
            // pictureboxDisk
            // 
            pictureboxDisk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureboxDisk.Image = global::Ejecty.Properties.Resources.Disk_48;
            pictureboxDisk.Location = new System.Drawing.Point(15, 134);
            pictureboxDisk.Name = "pictureboxDisk";
            pictureboxDisk.Size = new System.Drawing.Size(48, 48);
            pictureboxDisk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureboxDisk.TabIndex = 6;
            pictureboxDisk.TabStop = false;
            pictureboxDisk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            panel1.Controls.Add(this.labelOperation);
            panel1.Controls.Add(this.labelDrive);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(1, 199);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(76, 60);
            panel1.TabIndex = 7;
            panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            // 
            // labelOperation
            // 
            this.labelOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelOperation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperation.ForeColor = System.Drawing.Color.Black;
            this.labelOperation.Location = new System.Drawing.Point(0, 0);
            this.labelOperation.Name = "labelOperation";
            this.labelOperation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelOperation.Size = new System.Drawing.Size(76, 29);
            this.labelOperation.TabIndex = 3;
            this.labelOperation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelOperation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            // 
            // labelDrive
            // 
            this.labelDrive.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelDrive.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDrive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelDrive.Location = new System.Drawing.Point(0, 31);
            this.labelDrive.Name = "labelDrive";
            this.labelDrive.Size = new System.Drawing.Size(76, 29);
            this.labelDrive.TabIndex = 2;
            this.labelDrive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelDrive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            // 
            // pictureboxOperation
            // 
            this.pictureboxOperation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureboxOperation.Location = new System.Drawing.Point(15, 73);
            this.pictureboxOperation.Name = "pictureboxOperation";
            this.pictureboxOperation.Size = new System.Drawing.Size(48, 48);
            this.pictureboxOperation.TabIndex = 4;
            this.pictureboxOperation.TabStop = false;
            this.pictureboxOperation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            // 
            // timerNotification
            // 
            this.timerNotification.Tick += new System.EventHandler(this.timerNotification_Tick);
            // 
            // FormNotification
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(78, 260);
            this.ControlBox = false;
            this.Controls.Add(panel1);
            this.Controls.Add(pictureboxDisk);
            this.Controls.Add(pictureboxComputer);
            this.Controls.Add(this.pictureboxOperation);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNotification";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jalnolio Ejecty";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormNotification_Load);
            this.Shown += new System.EventHandler(this.FormNotification_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormNotification_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormNotification_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormNotification_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(pictureboxComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureboxDisk)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxOperation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
