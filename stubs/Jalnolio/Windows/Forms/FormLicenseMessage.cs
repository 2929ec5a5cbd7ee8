// Stand-in for the maker's licensing library (Jalnolio.dll), which is not available here.
// FormLicenseMessage shows the licence messages of an unlicensed copy (trial, trial access,
// access denied) as a plain form with a title, a message and an OK button.

using System.Drawing;
using System.Windows.Forms;

namespace Jalnolio.Windows.Forms
{
	/// <summary>
	/// Licence message shown while the program is not licensed.
	/// </summary>
	public class FormLicenseMessage : Form
	{
		private FormLicenseMessage(string title, string message)
		{
			Label						labelMessage	= new Label();
			Button						buttonOK		= new Button();

			labelMessage.Text					= message;
			labelMessage.Location				= new Point(12, 12);
			labelMessage.Size					= new Size(316, 60);

			buttonOK.Text						= "OK";
			buttonOK.DialogResult				= DialogResult.OK;
			buttonOK.Location					= new Point(253, 80);
			buttonOK.Size						= new Size(75, 23);
			buttonOK.Click						+= (sender, e) => Close();

			Text								= title;
			ClientSize							= new Size(340, 115);
			FormBorderStyle						= FormBorderStyle.FixedDialog;
			MaximizeBox							= false;
			MinimizeBox							= false;
			AcceptButton						= buttonOK;
			CancelButton						= buttonOK;
			Controls.Add(labelMessage);
			Controls.Add(buttonOK);
		}

		/// <summary>
		/// Shows that this copy is not licensed and runs as a trial.
		/// </summary>
		/// <param name="owner">Owner of the message, or null to center it on the screen.</param>
		/// <param name="modal">Whether the message is shown modal.</param>
		public static void ShowTrialMessage(IWin32Window owner, bool modal)
		{
			Display(new FormLicenseMessage("Ejecty - Trial", "This copy of Ejecty is not licensed. It runs as a trial."), owner, modal);
		}

		/// <summary>
		/// Shows that this function is open to the trial.
		/// </summary>
		/// <param name="owner">Owner of the message, or null to center it on the screen.</param>
		/// <param name="modal">Whether the message is shown modal.</param>
		public static void ShowTrialAccess(IWin32Window owner, bool modal)
		{
			Display(new FormLicenseMessage("Ejecty - Trial access", "This copy of Ejecty is not licensed. This function is used as part of the trial."), owner, modal);
		}

		/// <summary>
		/// Shows that this function is closed to the trial.
		/// </summary>
		/// <param name="owner">Owner of the message, or null to center it on the screen.</param>
		/// <param name="modal">Whether the message is shown modal.</param>
		public static void ShowAccessDenied(IWin32Window owner, bool modal)
		{
			Display(new FormLicenseMessage("Ejecty - Access denied", "This copy of Ejecty is not licensed. This function is not available in the trial."), owner, modal);
		}

		private static void Display(FormLicenseMessage form, IWin32Window owner, bool modal)
		{
			// With no owner there is nothing to center on, so the form is centered on screen and
			// shown in the taskbar.
			form.ShowInTaskbar					= owner == null;
			form.StartPosition					= owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

			if(modal)
			{
				using(form)
				{
					form.ShowDialog(owner);
				}
			}
			else
			{
				form.Show(owner);
			}
		}
	}
}
