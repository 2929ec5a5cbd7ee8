/*
 * Shows a small message box with a logo, a bold title, a message line and an OK button.
 * ShowMessage is the only entry point. It fills in the two labels and passes the form, owner and
 * modal flag to Supplier.ShowDialogForms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ejecty.Controls;
using Ejecty.Library;

namespace Ejecty.Forms
{
    public class FormMessage : Form
    {
        #region Designer member

        private IContainer components;
        private Label labelTitle;
        private Label labelMessage;

        #endregion

        #region Constructor

        private FormMessage()
        {
            this.InitializeComponent();
        }

        #endregion

        #region User interface interaction

        private void FormMessage_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing explicitly lets the form close when it is not shown with ShowDialog, because the
        /// button's DialogResult only ends a modal dialog.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void labelMessage_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// The message label uses AutoEllipsis, so long text is cut with an ellipsis rather than
        /// wrapped beyond its fixed height.
        /// </summary>
        public static void ShowMessage(string message, string title, IWin32Window owner = null, bool modal = true)
        {
            FormMessage form = new FormMessage();

            form.labelMessage.Text = message;
            form.labelTitle.Text = title;

            Supplier.ShowDialogForms(form, owner, modal);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            PictureBox pictureboxLogo;
            Separator separator1;
            IceButton buttonOK;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMessage));
            this.labelTitle = new Label();
            this.labelMessage = new Label();
            pictureboxLogo = new PictureBox();
            separator1 = new Separator();
            buttonOK = new IceButton();
            ((ISupportInitialize)pictureboxLogo).BeginInit();
            this.SuspendLayout();
            // 
            // pictureboxLogo
            // 
            pictureboxLogo.Image = Ejecty.Properties.Resources.Logo_48;
            pictureboxLogo.Location = new Point(21, 21);
            pictureboxLogo.Name = "pictureboxLogo";
            pictureboxLogo.Size = new Size(48, 48);
            pictureboxLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureboxLogo.TabIndex = 0;
            pictureboxLogo.TabStop = false;
            // 
            // separator1
            // 
            separator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            separator1.ForeColor = Color.Black;
            separator1.Location = new Point(15, 97);
            separator1.Name = "separator1";
            separator1.SeparatorHeight = 0;
            separator1.Size = new Size(350, 10);
            separator1.TabIndex = int.MaxValue;
            separator1.TabStop = false;
            // 
            // buttonOK
            // 
            buttonOK.ActiveColor = Color.FromArgb(190, 180, 226);
            buttonOK.ActiveFontColor = Color.Black;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(269, 113);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(95, 27);
            buttonOK.SpaceImage = 0;
            buttonOK.SpaceText = 0;
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTitle.ForeColor = Color.Black;
            this.labelTitle.Location = new Point(88, 17);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(270, 20);
            this.labelTitle.TabIndex = 0;
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelMessage.ForeColor = Color.Black;
            this.labelMessage.Location = new Point(90, 48);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(283, 35);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Click += new EventHandler(this.labelMessage_Click);
            // 
            // FormMessage
            // 
            this.AcceptButton = buttonOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = buttonOK;
            this.ClientSize = new Size(384, 148);
            this.Controls.Add(buttonOK);
            this.Controls.Add(separator1);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(pictureboxLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessage";
            this.ShowInTaskbar = false;
            this.Text = "Jalnolio Ejecty";
            this.Load += new EventHandler(this.FormMessage_Load);
            ((ISupportInitialize)pictureboxLogo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
