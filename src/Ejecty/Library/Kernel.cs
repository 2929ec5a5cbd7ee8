using System.Windows.Forms;
using Ejecty.Forms;

namespace Ejecty.Library
{
	/// <summary>
	/// Shows the application's main window.
	/// </summary>
	public static class Kernel
	{
		/// <summary>
		/// Creates and shows Program.FormApplication when there is none or it was closed; else
		/// brings it to the front. It is shown without an owner, so it keeps its own taskbar
		/// entry while the caller stays hidden.
		/// </summary>
		public static void ShowFormApplication(IWin32Window owner)
		{
			if(Program.FormApplication == null || Program.FormApplication.IsDisposed)
			{
				Program.FormApplication		= new FormApplication();
				Program.FormApplication.Show();
				return;
			}

			if(Program.FormApplication.WindowState == FormWindowState.Minimized)
				Program.FormApplication.WindowState	= FormWindowState.Normal;

			Program.FormApplication.Show();
			Program.FormApplication.Activate();
		}
	}
}
