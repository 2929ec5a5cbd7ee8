/*
 * Static UI helpers for drive labels, form placement, menu text, debug logging and license
 * activation; they hold no state beyond reading application settings.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Ejecty.Properties;

namespace Ejecty.Library
{
	public static class Supplier
	{
		public const int					TotalIndexedDrives		= 10;

		/// <summary>
		/// Gives English ordinals for single-digit indexes: '2' becomes "2nd", '7' becomes "7th".
		/// </summary>
		public static string MakeIndexedLetterString(char index)
		{
			switch(index)
			{
				case '1': return "1st";
				case '2': return "2nd";
				case '3': return "3rd";
				default: return string.Concat(index.ToString(), "th");
			}
		}

		public static void ShowDialogForms(Form form, IWin32Window owner, bool modal)
		{
			// Ownerless forms get a taskbar button and center on screen; owned ones center on the
			// owner.
			if(owner == null)
			{
				form.ShowInTaskbar				= true;
				form.StartPosition				= FormStartPosition.CenterScreen;
			}
			else
			{
				form.StartPosition				= FormStartPosition.CenterParent;
			}

			if(modal)	form.ShowDialog(owner);
			else		form.Show(owner);
		}

		public static void SetDefaultDriveMenuText(ToolStripMenuItem menuEject, ToolStripMenuItem menuClose)
		{
			string					strAppendix			= string.Empty;

			if(DefaultDriveManagement.IsSetted())
			{
				strAppendix						=" ("+LetterManagement.GetDriveLetter(Properties.Settings.Default.DefaultDrive, false)+")";
			}

			// Distinct access keys, d and f, keep both items reachable from the keyboard.
			menuEject.Text						= Resources.Eject+" [&default]"+strAppendix;
			menuClose.Text						= Resources.Close+" [de&fault]"+strAppendix;
		}

		/// <summary>
		/// Loggs the exception.
		/// </summary>
		/// <param name="ex">Errors details</param>
		[Conditional("DEBUG")]
		public static void LogException(Exception ex)
		{
			// Calls compile away unless DEBUG is defined; any clipboard failure is swallowed so
			// logging never throws.
			try
			{
				Clipboard.SetText(ex.ToString());
			}
			catch{}
		}

		public static bool ShowActivationDialog(IWin32Window owner= null)
		{
			Jalnolio.Windows.Forms.FormActivation form	= new Jalnolio.Windows.Forms.FormActivation();
			bool						returnValue	= form.ShowDialog(owner)==System.Windows.Forms.DialogResult.OK;

			// Licensing is applied only when the dialog closes with OK.
			if(returnValue)
			{
				Program.LicensingProvider.PerformLicense();
			}

			return returnValue;
		}

	}
}
