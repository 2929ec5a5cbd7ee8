/*
 * Checks that Startup opens the main window, the tray icon or both, according to the saved mode
 * and the arguments. One licence message must appear.
 */
using System.Linq;
using Ejecty.Components;
using Ejecty.Forms;
using Ejecty.Properties;
using Xunit;

namespace Ejecty.Tests
{
    public class StartTests : ProgramTest
    {
        /// <summary>
        /// The /RESIDENT argument overrides a saved Master mode: no window, and the icon is shown.
        /// </summary>
        [Theory]
        [InlineData(new string[0], ApplicationMode.Hybrid, true, true)]
        [InlineData(new string[0], ApplicationMode.Master, true, false)]
        [InlineData(new string[0], ApplicationMode.Resident, false, true)]
        [InlineData(new[] { "/RESIDENT" }, ApplicationMode.Master, false, true)]
        public void StartsInItsModeWithTheTrialMessage(string[] args, ApplicationMode saved, bool window, bool icon)
        {
            Ui.Run(() =>
            {
                Settings.Default.ApplicationMode = saved;
                // Wrapped in an object array so the string array is passed as Startup's one
                // argument instead of being spread by params.
                Assert.True((bool)Call(typeof(Program), "Startup", new object[] { args }));
                FormEjecty form = new FormEjecty();
                form.Show();
                Ui.Pump(() => Ui.Dialogs.Count > 0);

                Assert.Equal(window, Program.FormApplication != null && Program.FormApplication.Visible);
                Assert.Equal(icon, Get<System.Windows.Forms.NotifyIcon>(form, "notifyiconEjecty").Visible);
                Assert.StartsWith("FormLicenseMessage", Ui.Dialogs.Single());
            });
        }
    }
}
