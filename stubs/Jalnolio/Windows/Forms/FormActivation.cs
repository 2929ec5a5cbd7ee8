// Stand-in for the maker's licensing library (Jalnolio.dll), which is not available here.
// FormActivation is a plain activation dialog that can't activate: no licence key exists here,
// so Activate only says so, and the dialog never returns DialogResult.OK.

using System.Drawing;
using System.Windows.Forms;

namespace Jalnolio.Windows.Forms
{
	/// <summary>
	/// Activation dialog; activation is not available, so it closes only with Cancel.
	/// </summary>
	public class FormActivation : Form
	{
		/// <summary>
		/// Builds the activation dialog.
		/// </summary>
		public FormActivation()
		{
			Label						labelKey		= new Label();
			TextBox						textKey			= new TextBox();
			Button						buttonActivate	= new Button();
			Button						buttonCancel	= new Button();
			Label						labelStatus		= new Label();

			labelKey.Text						= "Licence key:";
			labelKey.Location					= new Point(12, 15);
			labelKey.Size						= new Size(316, 20);

			textKey.Location					= new Point(12, 38);
			textKey.Size						= new Size(316, 20);

			labelStatus.Location				= new Point(12, 66);
			labelStatus.Size					= new Size(316, 20);

			buttonActivate.Text					= "Activate";
			buttonActivate.Location				= new Point(172, 94);
			buttonActivate.Size					= new Size(75, 23);
			buttonActivate.Click				+= (sender, e) => labelStatus.Text = "Activation is not available here.";

			buttonCancel.Text					= "Cancel";
			buttonCancel.DialogResult			= DialogResult.Cancel;
			buttonCancel.Location				= new Point(253, 94);
			buttonCancel.Size					= new Size(75, 23);

			Text								= "Ejecty - Activation";
			ClientSize							= new Size(340, 129);
			FormBorderStyle						= FormBorderStyle.FixedDialog;
			MaximizeBox							= false;
			MinimizeBox							= false;
			ShowInTaskbar						= false;
			StartPosition						= FormStartPosition.CenterScreen;
			AcceptButton						= buttonActivate;
			CancelButton						= buttonCancel;
			Controls.Add(labelKey);
			Controls.Add(textKey);
			Controls.Add(labelStatus);
			Controls.Add(buttonActivate);
			Controls.Add(buttonCancel);
		}
	}
}
