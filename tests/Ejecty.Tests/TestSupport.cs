/*
 * Provides the test harness: one background STA thread that runs every test body and owns every
 * form, and a base class that builds fresh simulated drives and program components for each test.
 * Ui.Run queues a body to that thread, blocks until it ends and rethrows its failure. Inside a
 * body, Ui.Pump lets messages, timers and posted completions run. While messages are pumped, a
 * timer records and closes the program's dialogs, so tests read Ui.Dialogs instead of answering
 * them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Library;
using Ejecty.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ejecty.Tests
{
    /// <summary>
    /// Runs test code on one thread that owns every window, as the program's own thread does.
    /// While it pumps messages, the message boxes, licence messages, activation dialogs and
    /// notifications that open are recorded (type: title and texts) and closed.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Dialogs are matched by runtime type name only. A visible form of any other type stays
        /// open.
        /// </summary>
        private static readonly string[] DialogTypes = { "FormMessage", "FormLicenseMessage", "FormActivation", "FormNotification", "MessageBoxForm" };
        /// <summary>
        /// The Ui thread takes queued bodies one at a time, so bodies never overlap.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        /// <summary>
        /// Holds the first unhandled exception on the Ui thread during the current Run. The ??
        /// drops later ones.
        /// </summary>
        private static Exception threadException;

        public static readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Set by the Ui thread at start, so tests can check which thread events arrive on.
        /// </summary>
        public static int ThreadId;

        static Ui()
        {
            // The Windows Forms synchronization context makes async completions post back to this
            // thread. The timer ticks only while a body pumps messages.
            Thread thread = new Thread(() =>
            {
                ThreadId = Thread.CurrentThread.ManagedThreadId;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Application.ThreadException += (sender, e) => threadException = threadException ?? e.Exception;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) => CloseDialogs();
                timer.Start();
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // Background, so the endless consuming loop does not keep the test process alive. STA,
            // as Windows Forms requires.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    // Reset so an earlier test's exception is not reported again. An exception
                    // thrown by the body takes precedence over one caught by
                    // Application.ThreadException.
                    threadException = null;
                    try { action(); } catch (Exception ex) { error = ex; }
                    error = error ?? threadException;
                    done.Set();
                });
                // Two minutes without the body ending means the Ui thread is stuck, for example in
                // a modal loop. The caller then gets a timeout instead of waiting forever.
                if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI thread blocked");
            }
            // Rethrown on the test thread with the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps messages until the condition holds or the time runs out.
        /// </summary>
        public static bool Pump(Func<bool> until = null, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked after each DoEvents, so it sees the results of the messages
            // just handled. With no condition, Pump runs for the whole time and returns false; for
            // example, Pump(null, 200) pumps for about 200 ms.
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until != null && until()) return true;
                Thread.Sleep(10);
            }
            return false;
        }

        private static void CloseDialogs()
        {
            // Copied to a list because closing a form changes Application.OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!DialogTypes.Contains(form.GetType().Name) || !form.Visible) continue;
                // A message box is described by its Text; the program's own forms by their
                // non-empty label texts, e.g. "FormMessage: There are no drives for this
                // operation. | No drives".
                Dialogs.Add(form.GetType().Name + ": " + (form.GetType().Name == "MessageBoxForm" ? form.Text : string.Join(" | ", Texts(form))));
                form.Close();
            }
        }

        private static IEnumerable<string> Texts(Control control)
        {
            // Depth first: a control's label text comes before the texts nested under that
            // control, in control order.
            foreach (Control child in control.Controls)
            {
                if (child is Label && child.Text.Length > 0) yield return child.Text;
                foreach (string text in Texts(child)) yield return text;
            }
        }
    }

    /// <summary>
    /// A test of the program: simulated drives D (a disc labelled DISC_D) and E (empty) in a
    /// folder of its own, default settings, and the components Program builds at start.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// Unique per test instance, so files left by one test never reach another.
        /// </summary>
        protected readonly string DrivesFolder = Path.Combine(Path.GetTempPath(), "ejecty-test-" + Guid.NewGuid().ToString("N"));

        protected ProgramTest()
        {
            // The program and Trays find the simulated drives through this variable.
            Environment.SetEnvironmentVariable("EJECTY_DRIVES", DrivesFolder);
            AddDrive('D', "DISC_D");
            AddDrive('E', null);
            Ui.Dialogs.Clear();
            Ui.Run(() =>
            {
                // Mono's Reset resets the values its settings provider holds, then saves those
                // loaded here: reading a setting first makes them the same values, or an earlier
                // test's saved settings can come back.
                bool loaded = Settings.Default.HotKeys;
                Settings.Default.Reset();
                // Hot keys, the static default-drive event and the main window outlive a test.
                // They are cleared before the components are rebuilt, so handlers of disposed
                // forms from an earlier test no longer run.
                if (HotKeyManagement.Instance != null) HotKeyManagement.Instance.Dispose();
                HotKeyManagement.Instance = null;
                typeof(DefaultDriveManagement).GetField("DefaultDriveChanged", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                Program.FormApplication = null;
                Program.CurrentApplicationMode = ApplicationMode.Hybrid;
                Call(typeof(Program), "InitializeComponents", true);
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // Disposed on the Ui thread, which owns them, before the drive folder is deleted.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            });
            Directory.Delete(DrivesFolder, true);
        }

        protected void AddDrive(char letter, string label, string tray = "closed")
        {
            Directory.CreateDirectory(Path.Combine(DrivesFolder, letter.ToString()));
            // No label file means an empty drive, as for E.
            if (label != null) File.WriteAllText(Path.Combine(DrivesFolder, letter.ToString(), "label"), label);
            File.WriteAllText(Path.Combine(DrivesFolder, letter.ToString(), "tray"), tray);
        }

        protected void RemoveDrive(char letter)
        {
            Directory.Delete(Path.Combine(DrivesFolder, letter.ToString()), true);
        }

        /// <summary>
        /// "open" or "closed", as the simulated drive's tray file says.
        /// </summary>
        protected string Tray(char letter)
        {
            return File.ReadAllText(Path.Combine(DrivesFolder, letter.ToString(), "tray")).Trim();
        }

        protected static string Trays(params char[] letters)
        {
            return string.Join(",", letters.Select(letter => File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("EJECTY_DRIVES"), letter.ToString(), "tray")).Trim()));
        }

        protected static object Call(object target, string method, params object[] args)
        {
            // A Type as target selects static methods; any other object selects its instance
            // methods. The first method with a matching name and argument count is invoked, so
            // overloads with the same count are not told apart.
            Type type = target as Type ?? target.GetType();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
            return type.GetMethods(flags).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target is Type ? null : target, args);
        }

        protected static T Get<T>(object target, string field)
        {
            // Finds only instance fields declared on the object's runtime type. A missing name
            // throws.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws if no control, or more than one, has the
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
