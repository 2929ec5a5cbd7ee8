using System;
using System.Drawing;
using System.Windows.Forms;
using Ejecty.Controls;
using Ejecty.Library;
using Jalnolio.Library.Licensing;

namespace Ejecty.Forms
{
    /// <summary>
    /// Help dialog: product and version, licence status with activation, and the command-line
    /// usage.
    /// </summary>
    public class FormResources : Form
    {
        #region Designer member

        private Label labelLicense;

        #endregion

        #region Constructor

        public FormResources()
        {
            this.InitializeComponent();
            this.SetLicenseText();
        }

        #endregion

        #region User interface interaction

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            Supplier.ShowActivationDialog(this);
            this.SetLicenseText();
        }

        #endregion

        #region Methods

        private void SetLicenseText()
        {
            this.labelLicense.Text = Program.TextsResource.GetText(this,
                Program.LicensingProvider.Status == LicenseStatus.Licensed ? "Licensed" : "NotLicensed");
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            PictureBox pictureboxLogo = new PictureBox();
            Label labelProduct = new Label();
            TextBox textboxUsage = new TextBox();
            IceButton buttonActivate = new IceButton();
            IceButton buttonOK = new IceButton();
            this.labelLicense = new Label();
            this.SuspendLayout();
            // 
            // pictureboxLogo
            // 
            pictureboxLogo.Image = Ejecty.Properties.Resources.Logo_48;
            pictureboxLogo.Location = new Point(15, 15);
            pictureboxLogo.Size = new Size(48, 48);
            // 
            // labelProduct
            // 
            labelProduct.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelProduct.Location = new Point(80, 15);
            labelProduct.Size = new Size(380, 22);
            labelProduct.Text = Application.ProductName + " " + Application.ProductVersion;
            // 
            // labelLicense
            // 
            this.labelLicense.Location = new Point(80, 44);
            this.labelLicense.Size = new Size(270, 20);
            // 
            // buttonActivate
            // 
            buttonActivate.Location = new Point(367, 40);
            buttonActivate.Size = new Size(93, 26);
            buttonActivate.Text = "Activate";
            buttonActivate.Click += new EventHandler(this.buttonActivate_Click);
            // 
            // textboxUsage
            // 
            textboxUsage.Location = new Point(15, 78);
            textboxUsage.Multiline = true;
            textboxUsage.ReadOnly = true;
            textboxUsage.ScrollBars = ScrollBars.Vertical;
            textboxUsage.Size = new Size(445, 180);
            textboxUsage.Text = CommandLineManagement.GetUsage();
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(367, 270);
            buttonOK.Size = new Size(93, 26);
            buttonOK.Text = "OK";
            // 
            // FormResources
            // 
            this.AcceptButton = buttonOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = buttonOK;
            this.ClientSize = new Size(475, 310);
            this.Controls.Add(pictureboxLogo);
            this.Controls.Add(labelProduct);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(buttonActivate);
            this.Controls.Add(textboxUsage);
            this.Controls.Add(buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormResources";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ejecty Help";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
