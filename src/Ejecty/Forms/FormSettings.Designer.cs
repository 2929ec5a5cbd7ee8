namespace Ejecty.Forms
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.Windows.Forms.GroupBox groupBox1;
            global::System.Windows.Forms.LinkLabel linklabelResident;
            global::System.Windows.Forms.Label label1;
            global::System.Windows.Forms.GroupBox groupBox2;
            global::System.Windows.Forms.Label label27;
            global::System.Windows.Forms.Label label2;
            global::System.Windows.Forms.Label label3;
            global::System.Windows.Forms.Label label4;
            global::System.Windows.Forms.Label label5;
            global::System.Windows.Forms.Label label6;
            global::System.Windows.Forms.Label label7;
            global::System.Windows.Forms.GroupBox groupBox3;
            global::System.Windows.Forms.Label label23;
            global::System.Windows.Forms.Label label24;
            global::System.Windows.Forms.Label label25;
            global::System.Windows.Forms.Label label26;
            global::System.Windows.Forms.Label label11;
            global::System.Windows.Forms.Label label10;
            global::System.Windows.Forms.Label label13;
            global::System.Windows.Forms.Label label12;
            global::System.Windows.Forms.Label label9;
            global::System.Windows.Forms.Label label8;
            global::System.Windows.Forms.Label label14;
            global::System.Windows.Forms.Label label15;
            global::System.Windows.Forms.Label label16;
            global::System.Windows.Forms.Label label17;
            global::System.Windows.Forms.Label label18;
            global::System.Windows.Forms.Label label19;
            global::System.Windows.Forms.Label label20;
            global::System.Windows.Forms.Label label21;
            global::Ejecty.Controls.IceButton buttonCancel;
            global::System.Windows.Forms.Label label22;
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.checkboxWindowsStartup = new global::System.Windows.Forms.CheckBox();
            this.comboboxSystemTrayClick = new global::System.Windows.Forms.ComboBox();
            this.tooltipSettings = new global::System.Windows.Forms.ToolTip(this.components);
            this.tabcontrolSettings = new global::System.Windows.Forms.TabControl();
            this.tabpageGeneral = new global::System.Windows.Forms.TabPage();
            this.tabpageApplication = new global::System.Windows.Forms.TabPage();
            this.rbApplicationHybrid = new global::System.Windows.Forms.RadioButton();
            this.rbApplicationMaster = new global::System.Windows.Forms.RadioButton();
            this.rbApplicationResident = new global::System.Windows.Forms.RadioButton();
            this.tabpageHotKeys = new global::System.Windows.Forms.TabPage();
            this.checkboxHotKeys = new global::System.Windows.Forms.CheckBox();
            this.tabpageNotification = new global::System.Windows.Forms.TabPage();
            this.checkboxNotificationDiskDetection = new global::System.Windows.Forms.CheckBox();
            this.checkboxNotificationOperation = new global::System.Windows.Forms.CheckBox();
            this.tabpageTransmission = new global::System.Windows.Forms.TabPage();
            this.rbTransmissionSync = new global::System.Windows.Forms.RadioButton();
            this.rbTransmissionAsync = new global::System.Windows.Forms.RadioButton();
            this.tabpageCommunication = new global::System.Windows.Forms.TabPage();
            this.rbCommunicationMCI = new global::System.Windows.Forms.RadioButton();
            this.rbCommunicationIOCTL = new global::System.Windows.Forms.RadioButton();
            this.buttonOK = new global::Ejecty.Controls.IceButton();
            groupBox1 = new global::System.Windows.Forms.GroupBox();
            linklabelResident = new global::System.Windows.Forms.LinkLabel();
            label1 = new global::System.Windows.Forms.Label();
            groupBox2 = new global::System.Windows.Forms.GroupBox();
            label27 = new global::System.Windows.Forms.Label();
            label2 = new global::System.Windows.Forms.Label();
            label3 = new global::System.Windows.Forms.Label();
            label4 = new global::System.Windows.Forms.Label();
            label5 = new global::System.Windows.Forms.Label();
            label6 = new global::System.Windows.Forms.Label();
            label7 = new global::System.Windows.Forms.Label();
            groupBox3 = new global::System.Windows.Forms.GroupBox();
            label23 = new global::System.Windows.Forms.Label();
            label24 = new global::System.Windows.Forms.Label();
            label25 = new global::System.Windows.Forms.Label();
            label26 = new global::System.Windows.Forms.Label();
            label11 = new global::System.Windows.Forms.Label();
            label10 = new global::System.Windows.Forms.Label();
            label13 = new global::System.Windows.Forms.Label();
            label12 = new global::System.Windows.Forms.Label();
            label9 = new global::System.Windows.Forms.Label();
            label8 = new global::System.Windows.Forms.Label();
            label14 = new global::System.Windows.Forms.Label();
            label15 = new global::System.Windows.Forms.Label();
            label16 = new global::System.Windows.Forms.Label();
            label17 = new global::System.Windows.Forms.Label();
            label18 = new global::System.Windows.Forms.Label();
            label19 = new global::System.Windows.Forms.Label();
            label20 = new global::System.Windows.Forms.Label();
            label21 = new global::System.Windows.Forms.Label();
            buttonCancel = new global::Ejecty.Controls.IceButton();
            label22 = new global::System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            this.tabcontrolSettings.SuspendLayout();
            this.tabpageGeneral.SuspendLayout();
            this.tabpageApplication.SuspendLayout();
            this.tabpageHotKeys.SuspendLayout();
            this.tabpageNotification.SuspendLayout();
            this.tabpageTransmission.SuspendLayout();
            this.tabpageCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
            | global::System.Windows.Forms.AnchorStyles.Right)));
            groupBox1.Controls.Add(linklabelResident);
            groupBox1.Controls.Add(this.checkboxWindowsStartup);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new global::System.Drawing.Point(10, 10);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new global::System.Drawing.Size(387, 86);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Windows Startup";
            // 
            // linklabelResident
            // 
            linklabelResident.AutoSize = true;
            linklabelResident.Location = new global::System.Drawing.Point(299, 54);
            linklabelResident.Name = "linklabelResident";
            linklabelResident.Size = new global::System.Drawing.Size(12, 13);
            linklabelResident.TabIndex = 2;
            linklabelResident.TabStop = true;
            linklabelResident.Text = "?";
            this.tooltipSettings.SetToolTip(linklabelResident, "Jump to Application tab");
            linklabelResident.VisitedLinkColor = global::System.Drawing.Color.Blue;
            linklabelResident.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabelResident_LinkClicked);
            // 
            // checkboxWindowsStartup
            // 
            this.checkboxWindowsStartup.AutoSize = true;
            this.checkboxWindowsStartup.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkboxWindowsStartup.Location = new global::System.Drawing.Point(16, 29);
            this.checkboxWindowsStartup.Name = "checkboxWindowsStartup";
            this.checkboxWindowsStartup.Size = new global::System.Drawing.Size(201, 17);
            this.checkboxWindowsStartup.TabIndex = 0;
            this.checkboxWindowsStartup.Text = "&Run Ejecty on Windows startup";
            this.checkboxWindowsStartup.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new global::System.Drawing.Point(33, 54);
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.Size(259, 13);
            label1.TabIndex = 1;
            label1.Text = "This option cause Ejecty executes in Resident mode.";
            // 
            // groupBox2
            // 
            groupBox2.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
            | global::System.Windows.Forms.AnchorStyles.Right)));
            groupBox2.Controls.Add(label27);
            groupBox2.Controls.Add(this.comboboxSystemTrayClick);
            groupBox2.Controls.Add(label2);
            groupBox2.Location = new global::System.Drawing.Point(10, 110);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new global::System.Drawing.Size(387, 152);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Windows system tray icon";
            // 
            // label27
            // 
            label27.Location = new global::System.Drawing.Point(16, 96);
            label27.Name = "label27";
            label27.Size = new global::System.Drawing.Size(346, 46);
            label27.TabIndex = 2;
            label27.Text = "- If you set this option to Nothing, double clicking on Ejecty icon open     Ejecty" +
                " form.\r\n- Right clicking on Ejecty icon always open Ejecty menu.";
            // 
            // comboboxSystemTrayClick
            // 
            this.comboboxSystemTrayClick.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.comboboxSystemTrayClick.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxSystemTrayClick.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboboxSystemTrayClick.FormattingEnabled = true;
            this.comboboxSystemTrayClick.ItemHeight = 13;
            this.comboboxSystemTrayClick.Items.AddRange(new object[] {
            "Nothing",
            "Show application form",
            "Show drives menu",
            "Eject default drive",
            "Close default drive",
            "Eject all drives",
            "Close all drives",
            "Eject loaded drives",
            "Eject empty drives",
            "Close ejected drives"});
            this.comboboxSystemTrayClick.Location = new global::System.Drawing.Point(16, 57);
            this.comboboxSystemTrayClick.Name = "comboboxSystemTrayClick";
            this.comboboxSystemTrayClick.Size = new global::System.Drawing.Size(355, 21);
            this.comboboxSystemTrayClick.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new global::System.Drawing.Point(13, 30);
            label2.Name = "label2";
            label2.Size = new global::System.Drawing.Size(291, 13);
            label2.TabIndex = 0;
            label2.Text = "When clicking on Ejecty icon on Windows system &tray then:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new global::System.Drawing.Point(10, 9);
            label3.Name = "label3";
            label3.Size = new global::System.Drawing.Size(179, 13);
            label3.TabIndex = 0;
            label3.Text = "Ejecty application execution modes:";
            // 
            // label4
            // 
            label4.Location = new global::System.Drawing.Point(39, 58);
            label4.Name = "label4";
            label4.Size = new global::System.Drawing.Size(359, 46);
            label4.TabIndex = 2;
            label4.Text = "In this mode application runs in background and puts an icon in Windows system tr" +
                "ay, You can use application functions by right-clicking on application icon in s" +
                "ystem tray.";
            // 
            // label5
            // 
            label5.Location = new global::System.Drawing.Point(39, 130);
            label5.Name = "label5";
            label5.Size = new global::System.Drawing.Size(359, 46);
            label5.TabIndex = 4;
            label5.Text = "In this mode application runs in foreground and you can use and select applicatio" +
                "n functions from application\'s main form. Closing application\'s main form cause a" +
                "pplication to exit.";
            // 
            // label6
            // 
            label6.Location = new global::System.Drawing.Point(39, 202);
            label6.Name = "label6";
            label6.Size = new global::System.Drawing.Size(359, 46);
            label6.TabIndex = 6;
            label6.Text = "This mode is Resident mode plus Master mode, In this mode application runs in bac" +
                "kground and puts an icon in Windows system tray and also displaying main form.";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new global::System.Drawing.Point(40, 47);
            label7.Name = "label7";
            label7.Size = new global::System.Drawing.Size(258, 13);
            label7.TabIndex = 1;
            label7.Text = "Use shortcut\'s hot keys to quick access to functions.";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label23);
            groupBox3.Controls.Add(label24);
            groupBox3.Controls.Add(label25);
            groupBox3.Controls.Add(label26);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(label13);
            groupBox3.Controls.Add(label12);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(label8);
            groupBox3.Location = new global::System.Drawing.Point(23, 87);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new global::System.Drawing.Size(361, 166);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "Hot Keys List";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label23.Location = new global::System.Drawing.Point(30, 100);
            label23.Name = "label23";
            label23.Size = new global::System.Drawing.Size(82, 13);
            label23.TabIndex = 8;
            label23.Text = "Close all drives:";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new global::System.Drawing.Font("Courier New", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label24.ForeColor = global::System.Drawing.Color.MidnightBlue;
            label24.Location = new global::System.Drawing.Point(150, 100);
            label24.Name = "label24";
            label24.Size = new global::System.Drawing.Size(119, 14);
            label24.TabIndex = 9;
            label24.Text = "Ctrl + Shift + \"";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new global::System.Drawing.Font("Courier New", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label25.ForeColor = global::System.Drawing.Color.MidnightBlue;
            label25.Location = new global::System.Drawing.Point(150, 79);
            label25.Name = "label25";
            label25.Size = new global::System.Drawing.Size(119, 14);
            label25.TabIndex = 7;
            label25.Text = "Ctrl + Shift + :";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label26.Location = new global::System.Drawing.Point(30, 79);
            label26.Name = "label26";
            label26.Size = new global::System.Drawing.Size(80, 13);
            label26.TabIndex = 6;
            label26.Text = "Eject all drives:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new global::System.Drawing.Point(30, 121);
            label11.Name = "label11";
            label11.Size = new global::System.Drawing.Size(95, 13);
            label11.TabIndex = 4;
            label11.Text = "Show Ejecty form:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new global::System.Drawing.Point(30, 58);
            label10.Name = "label10";
            label10.Size = new global::System.Drawing.Size(101, 13);
            label10.TabIndex = 2;
            label10.Text = "Close default drive:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new global::System.Drawing.Font("Courier New", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.ForeColor = global::System.Drawing.Color.MidnightBlue;
            label13.Location = new global::System.Drawing.Point(150, 121);
            label13.Name = "label13";
            label13.Size = new global::System.Drawing.Size(119, 14);
            label13.TabIndex = 5;
            label13.Text = "Ctrl + Shift + ?";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new global::System.Drawing.Font("Courier New", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label12.ForeColor = global::System.Drawing.Color.MidnightBlue;
            label12.Location = new global::System.Drawing.Point(150, 58);
            label12.Name = "label12";
            label12.Size = new global::System.Drawing.Size(119, 14);
            label12.TabIndex = 3;
            label12.Text = "Ctrl + Shift + >";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new global::System.Drawing.Font("Courier New", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = global::System.Drawing.Color.MidnightBlue;
            label9.Location = new global::System.Drawing.Point(150, 37);
            label9.Name = "label9";
            label9.Size = new global::System.Drawing.Size(119, 14);
            label9.TabIndex = 1;
            label9.Text = "Ctrl + Shift + <";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new global::System.Drawing.Point(30, 37);
            label8.Name = "label8";
            label8.Size = new global::System.Drawing.Size(99, 13);
            label8.TabIndex = 0;
            label8.Text = "Eject default drive:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new global::System.Drawing.Point(39, 56);
            label14.Name = "label14";
            label14.Size = new global::System.Drawing.Size(347, 13);
            label14.TabIndex = 1;
            label14.Text = "Display notification when performing operation on CD/DVD-Rom drives.";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new global::System.Drawing.Point(15, 20);
            label15.Name = "label15";
            label15.Size = new global::System.Drawing.Size(202, 13);
            label15.TabIndex = 0;
            label15.Text = "Transmission type of request to devices:";
            // 
            // label16
            // 
            label16.Location = new global::System.Drawing.Point(40, 82);
            label16.Name = "label16";
            label16.Size = new global::System.Drawing.Size(337, 58);
            label16.TabIndex = 2;
            label16.Text = "This type of transmission send requests to device as asynchronous, that cause whe" +
                "n user eject or close CD/DVD-Rom drive door then application interface (UI) rema" +
                "in responsive to other user actions.";
            // 
            // label17
            // 
            label17.Location = new global::System.Drawing.Point(40, 180);
            label17.Name = "label17";
            label17.Size = new global::System.Drawing.Size(337, 73);
            label17.TabIndex = 4;
            label17.Text = resources.GetString("label17.Text");
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new global::System.Drawing.Point(15, 20);
            label18.Name = "label18";
            label18.Size = new global::System.Drawing.Size(212, 13);
            label18.TabIndex = 0;
            label18.Text = "Type of communication interface to drives:";
            // 
            // label19
            // 
            label19.Location = new global::System.Drawing.Point(40, 82);
            label19.Name = "label19";
            label19.Size = new global::System.Drawing.Size(340, 50);
            label19.TabIndex = 2;
            label19.Text = "This interface use IOCTL api functions of operating system to communicate to deri" +
                "ves, they are very reliable and can operate on all Windows operating systems.";
            // 
            // label20
            // 
            label20.Location = new global::System.Drawing.Point(40, 180);
            label20.Name = "label20";
            label20.Size = new global::System.Drawing.Size(340, 50);
            label20.TabIndex = 4;
            label20.Text = "This interface use MCI functions of Windows Media Player to communicate to derive" +
                "s, they makes fewer errors but can\'t operate on all Windows operating systems.";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new global::System.Drawing.Font("Tahoma", 7F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label21.Location = new global::System.Drawing.Point(12, 258);
            label21.Name = "label21";
            label21.Size = new global::System.Drawing.Size(242, 12);
            label21.TabIndex = 7;
            label21.Text = "These options take effects after restarting application.";
            // 
            // buttonCancel
            // 
            buttonCancel.ActiveColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(180)))), ((int)(((byte)(226)))));
            buttonCancel.ActiveFontColor = global::System.Drawing.Color.Black;
            buttonCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new global::System.Drawing.Point(338, 322);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new global::System.Drawing.Size(85, 25);
            buttonCancel.SpaceImage = 0;
            buttonCancel.SpaceText = 0;
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new global::System.Drawing.Point(39, 138);
            label22.Name = "label22";
            label22.Size = new global::System.Drawing.Size(247, 13);
            label22.TabIndex = 3;
            label22.Text = "Display notification when a disk loaded or ejected.";
            // 
            // tabcontrolSettings
            // 
            this.tabcontrolSettings.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.tabcontrolSettings.Controls.Add(this.tabpageGeneral);
            this.tabcontrolSettings.Controls.Add(this.tabpageApplication);
            this.tabcontrolSettings.Controls.Add(this.tabpageHotKeys);
            this.tabcontrolSettings.Controls.Add(this.tabpageNotification);
            this.tabcontrolSettings.Controls.Add(this.tabpageTransmission);
            this.tabcontrolSettings.Controls.Add(this.tabpageCommunication);
            this.tabcontrolSettings.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabcontrolSettings.ItemSize = new global::System.Drawing.Size(140, 18);
            this.tabcontrolSettings.Location = new global::System.Drawing.Point(12, 12);
            this.tabcontrolSettings.Name = "tabcontrolSettings";
            this.tabcontrolSettings.Padding = new global::System.Drawing.Point(7, 3);
            this.tabcontrolSettings.SelectedIndex = 0;
            this.tabcontrolSettings.Size = new global::System.Drawing.Size(415, 303);
            this.tabcontrolSettings.SizeMode = global::System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabcontrolSettings.TabIndex = 0;
            // 
            // tabpageGeneral
            // 
            this.tabpageGeneral.Controls.Add(groupBox2);
            this.tabpageGeneral.Controls.Add(groupBox1);
            this.tabpageGeneral.Location = new global::System.Drawing.Point(4, 22);
            this.tabpageGeneral.Name = "tabpageGeneral";
            this.tabpageGeneral.Size = new global::System.Drawing.Size(407, 277);
            this.tabpageGeneral.TabIndex = 0;
            this.tabpageGeneral.Text = "General";
            this.tabpageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabpageApplication
            // 
            this.tabpageApplication.Controls.Add(label21);
            this.tabpageApplication.Controls.Add(label6);
            this.tabpageApplication.Controls.Add(label5);
            this.tabpageApplication.Controls.Add(label4);
            this.tabpageApplication.Controls.Add(this.rbApplicationHybrid);
            this.tabpageApplication.Controls.Add(this.rbApplicationMaster);
            this.tabpageApplication.Controls.Add(this.rbApplicationResident);
            this.tabpageApplication.Controls.Add(label3);
            this.tabpageApplication.Location = new global::System.Drawing.Point(4, 22);
            this.tabpageApplication.Name = "tabpageApplication";
            this.tabpageApplication.Size = new global::System.Drawing.Size(407, 277);
            this.tabpageApplication.TabIndex = 1;
            this.tabpageApplication.Text = "Application";
            this.tabpageApplication.UseVisualStyleBackColor = true;
            // 
            // rbApplicationHybrid
            // 
            this.rbApplicationHybrid.AutoSize = true;
            this.rbApplicationHybrid.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbApplicationHybrid.Location = new global::System.Drawing.Point(19, 179);
            this.rbApplicationHybrid.Name = "rbApplicationHybrid";
            this.rbApplicationHybrid.Size = new global::System.Drawing.Size(62, 17);
            this.rbApplicationHybrid.TabIndex = 5;
            this.rbApplicationHybrid.TabStop = true;
            this.rbApplicationHybrid.Text = "&Hybrid";
            this.rbApplicationHybrid.UseVisualStyleBackColor = true;
            // 
            // rbApplicationMaster
            // 
            this.rbApplicationMaster.AutoSize = true;
            this.rbApplicationMaster.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbApplicationMaster.Location = new global::System.Drawing.Point(19, 107);
            this.rbApplicationMaster.Name = "rbApplicationMaster";
            this.rbApplicationMaster.Size = new global::System.Drawing.Size(65, 17);
            this.rbApplicationMaster.TabIndex = 3;
            this.rbApplicationMaster.TabStop = true;
            this.rbApplicationMaster.Text = "&Master";
            this.rbApplicationMaster.UseVisualStyleBackColor = true;
            // 
            // rbApplicationResident
            // 
            this.rbApplicationResident.AutoSize = true;
            this.rbApplicationResident.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbApplicationResident.Location = new global::System.Drawing.Point(19, 35);
            this.rbApplicationResident.Name = "rbApplicationResident";
            this.rbApplicationResident.Size = new global::System.Drawing.Size(75, 17);
            this.rbApplicationResident.TabIndex = 1;
            this.rbApplicationResident.TabStop = true;
            this.rbApplicationResident.Text = "&Resident";
            this.rbApplicationResident.UseVisualStyleBackColor = true;
            // 
            // tabpageHotKeys
            // 
            this.tabpageHotKeys.Controls.Add(groupBox3);
            this.tabpageHotKeys.Controls.Add(label7);
            this.tabpageHotKeys.Controls.Add(this.checkboxHotKeys);
            this.tabpageHotKeys.Location = new global::System.Drawing.Point(4, 22);
            this.tabpageHotKeys.Name = "tabpageHotKeys";
            this.tabpageHotKeys.Size = new global::System.Drawing.Size(407, 277);
            this.tabpageHotKeys.TabIndex = 5;
            this.tabpageHotKeys.Text = "Hot Keys";
            this.tabpageHotKeys.UseVisualStyleBackColor = true;
            // 
            // checkboxHotKeys
            // 
            this.checkboxHotKeys.AutoSize = true;
            this.checkboxHotKeys.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkboxHotKeys.Location = new global::System.Drawing.Point(23, 25);
            this.checkboxHotKeys.Name = "checkboxHotKeys";
            this.checkboxHotKeys.Size = new global::System.Drawing.Size(100, 17);
            this.checkboxHotKeys.TabIndex = 0;
            this.checkboxHotKeys.Text = "Use &Hot Keys";
            this.checkboxHotKeys.UseVisualStyleBackColor = true;
            // 
            // tabpageNotification
            // 
            this.tabpageNotification.Controls.Add(label22);
            this.tabpageNotification.Controls.Add(this.checkboxNotificationDiskDetection);
            this.tabpageNotification.Controls.Add(label14);
            this.tabpageNotification.Controls.Add(this.checkboxNotificationOperation);
            this.tabpageNotification.Location = new global::System.Drawing.Point(4, 22);
            this.tabpageNotification.Name = "tabpageNotification";
            this.tabpageNotification.Size = new global::System.Drawing.Size(407, 277);
            this.tabpageNotification.TabIndex = 4;
            this.tabpageNotification.Text = "Notifications";
            this.tabpageNotification.UseVisualStyleBackColor = true;
            // 
            // checkboxNotificationDiskDetection
            // 
            this.checkboxNotificationDiskDetection.AutoSize = true;
            this.checkboxNotificationDiskDetection.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkboxNotificationDiskDetection.Location = new global::System.Drawing.Point(22, 112);
            this.checkboxNotificationDiskDetection.Name = "checkboxNotificationDiskDetection";
            this.checkboxNotificationDiskDetection.Size = new global::System.Drawing.Size(217, 17);
            this.checkboxNotificationDiskDetection.TabIndex = 2;
            this.checkboxNotificationDiskDetection.Text = "Display &disk detection notification";
            this.checkboxNotificationDiskDetection.UseVisualStyleBackColor = true;
            // 
            // checkboxNotificationOperation
            // 
            this.checkboxNotificationOperation.AutoSize = true;
            this.checkboxNotificationOperation.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkboxNotificationOperation.Location = new global::System.Drawing.Point(22, 30);
            this.checkboxNotificationOperation.Name = "checkboxNotificationOperation";
            this.checkboxNotificationOperation.Size = new global::System.Drawing.Size(192, 17);
            this.checkboxNotificationOperation.TabIndex = 0;
            this.checkboxNotificationOperation.Text = "Display &operation notification";
            this.checkboxNotificationOperation.UseVisualStyleBackColor = true;
            // 
            // tabpageTransmission
            // 
            this.tabpageTransmission.Controls.Add(label17);
            this.tabpageTransmission.Controls.Add(label16);
            this.tabpageTransmission.Controls.Add(this.rbTransmissionSync);
            this.tabpageTransmission.Controls.Add(this.rbTransmissionAsync);
            this.tabpageTransmission.Controls.Add(label15);
            this.tabpageTransmission.Location = new global::System.Drawing.Point(4, 22);
            this.tabpageTransmission.Name = "tabpageTransmission";
            this.tabpageTransmission.Size = new global::System.Drawing.Size(407, 277);
            this.tabpageTransmission.TabIndex = 2;
            this.tabpageTransmission.Text = "Transmission";
            this.tabpageTransmission.UseVisualStyleBackColor = true;
            // 
            // rbTransmissionSync
            // 
            this.rbTransmissionSync.AutoSize = true;
            this.rbTransmissionSync.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTransmissionSync.Location = new global::System.Drawing.Point(24, 155);
            this.rbTransmissionSync.Name = "rbTransmissionSync";
            this.rbTransmissionSync.Size = new global::System.Drawing.Size(98, 17);
            this.rbTransmissionSync.TabIndex = 3;
            this.rbTransmissionSync.TabStop = true;
            this.rbTransmissionSync.Text = "&Synchronous";
            this.rbTransmissionSync.UseVisualStyleBackColor = true;
            // 
            // rbTransmissionAsync
            // 
            this.rbTransmissionAsync.AutoSize = true;
            this.rbTransmissionAsync.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTransmissionAsync.Location = new global::System.Drawing.Point(24, 57);
            this.rbTransmissionAsync.Name = "rbTransmissionAsync";
            this.rbTransmissionAsync.Size = new global::System.Drawing.Size(105, 17);
            this.rbTransmissionAsync.TabIndex = 1;
            this.rbTransmissionAsync.TabStop = true;
            this.rbTransmissionAsync.Text = "&Asynchronous";
            this.rbTransmissionAsync.UseVisualStyleBackColor = true;
            // 
            // tabpageCommunication
            // 
            this.tabpageCommunication.Controls.Add(label20);
            this.tabpageCommunication.Controls.Add(label19);
            this.tabpageCommunication.Controls.Add(this.rbCommunicationMCI);
            this.tabpageCommunication.Controls.Add(this.rbCommunicationIOCTL);
            this.tabpageCommunication.Controls.Add(label18);
            this.tabpageCommunication.Location = new global::System.Drawing.Point(4, 22);
            this.tabpageCommunication.Name = "tabpageCommunication";
            this.tabpageCommunication.Size = new global::System.Drawing.Size(407, 277);
            this.tabpageCommunication.TabIndex = 3;
            this.tabpageCommunication.Text = "Communication";
            this.tabpageCommunication.UseVisualStyleBackColor = true;
            // 
            // rbCommunicationMCI
            // 
            this.rbCommunicationMCI.AutoSize = true;
            this.rbCommunicationMCI.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCommunicationMCI.Location = new global::System.Drawing.Point(24, 155);
            this.rbCommunicationMCI.Name = "rbCommunicationMCI";
            this.rbCommunicationMCI.Size = new global::System.Drawing.Size(194, 17);
            this.rbCommunicationMCI.TabIndex = 3;
            this.rbCommunicationMCI.TabStop = true;
            this.rbCommunicationMCI.Text = "&Media Control Interface (MCI)";
            this.rbCommunicationMCI.UseVisualStyleBackColor = true;
            // 
            // rbCommunicationIOCTL
            // 
            this.rbCommunicationIOCTL.AutoSize = true;
            this.rbCommunicationIOCTL.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCommunicationIOCTL.Location = new global::System.Drawing.Point(24, 57);
            this.rbCommunicationIOCTL.Name = "rbCommunicationIOCTL";
            this.rbCommunicationIOCTL.Size = new global::System.Drawing.Size(191, 17);
            this.rbCommunicationIOCTL.TabIndex = 1;
            this.rbCommunicationIOCTL.TabStop = true;
            this.rbCommunicationIOCTL.Text = "Input/Output &Control (IOCTL)";
            this.rbCommunicationIOCTL.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.ActiveColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(180)))), ((int)(((byte)(226)))));
            this.buttonOK.ActiveFontColor = global::System.Drawing.Color.Black;
            this.buttonOK.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new global::System.Drawing.Point(247, 322);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new global::System.Drawing.Size(85, 25);
            this.buttonOK.SpaceImage = 0;
            this.buttonOK.SpaceText = 0;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = buttonCancel;
            this.ClientSize = new global::System.Drawing.Size(439, 356);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(this.tabcontrolSettings);
            this.ForeColor = global::System.Drawing.Color.Black;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new global::System.EventHandler(this.FormSettings_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.tabcontrolSettings.ResumeLayout(false);
            this.tabpageGeneral.ResumeLayout(false);
            this.tabpageApplication.ResumeLayout(false);
            this.tabpageApplication.PerformLayout();
            this.tabpageHotKeys.ResumeLayout(false);
            this.tabpageHotKeys.PerformLayout();
            this.tabpageNotification.ResumeLayout(false);
            this.tabpageNotification.PerformLayout();
            this.tabpageTransmission.ResumeLayout(false);
            this.tabpageTransmission.PerformLayout();
            this.tabpageCommunication.ResumeLayout(false);
            this.tabpageCommunication.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabcontrolSettings;
        private System.Windows.Forms.TabPage tabpageGeneral;
        private System.Windows.Forms.TabPage tabpageApplication;
        private System.Windows.Forms.TabPage tabpageTransmission;
        private System.Windows.Forms.TabPage tabpageCommunication;
        private System.Windows.Forms.TabPage tabpageNotification;
        private Controls.IceButton buttonOK;
        private System.Windows.Forms.TabPage tabpageHotKeys;
        private System.Windows.Forms.CheckBox checkboxWindowsStartup;
        private System.Windows.Forms.ComboBox comboboxSystemTrayClick;
        private System.Windows.Forms.RadioButton rbApplicationHybrid;
        private System.Windows.Forms.RadioButton rbApplicationMaster;
        private System.Windows.Forms.RadioButton rbApplicationResident;
        private System.Windows.Forms.CheckBox checkboxHotKeys;
        private System.Windows.Forms.CheckBox checkboxNotificationOperation;
        private System.Windows.Forms.RadioButton rbTransmissionAsync;
        private System.Windows.Forms.RadioButton rbTransmissionSync;
        private System.Windows.Forms.RadioButton rbCommunicationMCI;
        private System.Windows.Forms.RadioButton rbCommunicationIOCTL;
        private System.Windows.Forms.ToolTip tooltipSettings;
        private System.Windows.Forms.CheckBox checkboxNotificationDiskDetection;
    }
}
