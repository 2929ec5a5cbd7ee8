/*
 * Tests the command line both ways: by starting the program under mono as a separate process, and
 * by calling the private Program.Startup inside Ui.Run so the dialogs it opens are recorded in
 * Ui.Dialogs. Tray states are read back through Trays, which joins the named drives' states with
 * commas in the order given. Each test expects both simulated drives closed and no default drive
 * at its start. The tests in this file run in order against shared drive state, so a test sees the
 * trays as the one before it left them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ejecty.Components;
using Ejecty.Library;
using Ejecty.Properties;
using Xunit;

namespace Ejecty.Tests
{
    public class CommandLineTests : ProgramTest
    {
        /// <summary>
        /// Runs the executable named by EJECTY_EXE under mono, with its path quoted so that spaces
        /// in it survive, and hands back the process unwaited.
        /// </summary>
        private static Process StartProgram(string arguments)
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + Environment.GetEnvironmentVariable("EJECTY_EXE") + "\" " + arguments) { UseShellExecute = false });
        }

        [Fact]
        public void OperationSwitchPerformsAndEnds()
        {
            using (Process process = StartProgram("/EJECT D:"))
            {
                // The operation switch makes the process do its work and exit on its own; waiting
                // 60 seconds gives it time to finish.
                Assert.True(process.WaitForExit(60000));
            }
            // Only D: is named, so D opens and E keeps the closed state it started in.
            Assert.Equal("open,closed", Trays('D', 'E'));
        }

        [Fact]
        public void SecondPlainStartEndsAtOnce()
        {
            using (Process first = StartProgram(""))
            {
                try
                {
                    // The first instance counts as running once something accepts connections on
                    // port 47017; before that, the second start could not find it.
                    Assert.True(SpinWait.SpinUntil(() => Listening(47017), 60000));
                    using (Process second = StartProgram(""))
                    {
                        Assert.True(second.WaitForExit(30000));
                    }
                    // The first instance must still be running, which shows that the second one
                    // ended by itself rather than taking over.
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // Plain starts never end by themselves, so the first process is killed even
                    // when an assertion fails.
                    first.Kill();
                }
            }
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                // The pause slows SpinUntil's polling to about five tries a second between refused
                // connections.
                System.Threading.Thread.Sleep(200);
                return false;
            }
        }

        [Theory]
        [InlineData("/?")]
        [InlineData("/EJECT")]
        [InlineData("/FORMAT C:")]
        public void HelpAndUnknownSwitchesShowTheUsage(string arguments)
        {
            Ui.Run(() =>
            {
                // Startup returns false when the program should not go on. "/EJECT" without a
                // target counts as unknown, just as "/FORMAT" does, and each case shows exactly
                // one message box.
                Assert.False((bool)Call(typeof(Program), "Startup", new object[] { arguments.Split(' ') }));
                Assert.Equal("MessageBoxForm: Ejecty", Ui.Dialogs.Single());
            });
        }

        [Fact]
        public void TargetsAreAllDefaultPositionOrLetter()
        {
            Ui.Run(() =>
            {
                // ALL opens both drives, "2" is the second drive by position (E), and the
                // lower-case "d" is taken as a drive letter. This shows that switches and letters
                // are matched regardless of case.
                Call(typeof(Program), "Startup", new object[] { new[] { "/EJECT", "ALL" } });
                Assert.Equal("open,open", Trays('D', 'E'));
                Call(typeof(Program), "Startup", new object[] { new[] { "/close", "2" } });
                Assert.Equal("open,closed", Trays('D', 'E'));
                Call(typeof(Program), "Startup", new object[] { new[] { "/CLOSE", "d" } });
                Assert.Equal("closed,closed", Trays('D', 'E'));
                // These three operations acted on four trays in total, and four notification forms
                // are expected.
                Assert.Equal(4, Ui.Dialogs.Count(dialog => dialog.StartsWith("FormNotification")));

                Call(typeof(Program), "Startup", new object[] { new[] { "/EJECT", "DEFAULT" } });
                Call(typeof(Program), "Startup", new object[] { new[] { "/EJECT", "3" } });
                Assert.Equal("closed,closed", Trays('D', 'E'));
                // DEFAULT fails because no default drive is set, and "3" fails because only two
                // drives exist. Both give a message and leave the trays as they were.
                Assert.Equal(new[] { "FormMessage: No default drive is set. Set one from the drive's menu in the main window. | No default drive",
                    "FormMessage: There are no drives for this operation. | No drives" }, Ui.Dialogs.Skip(4));
            });
        }

        [Fact]
        public void ParsingTellsTheCommandTypes()
        {
            // No arguments means a plain Execute. HasCommand is true only after an operation with
            // its target has been parsed.
            Assert.Equal(CommandLineManagement.CommandType.Execute, CommandLineManagement.Process(new string[0]));
            Assert.False(CommandLineManagement.HasCommand);
            Assert.Equal(CommandLineManagement.CommandType.Resident, CommandLineManagement.Process(new[] { "/resident" }));
            Assert.Equal(CommandLineManagement.CommandType.Help, CommandLineManagement.Process(new[] { "/HELP" }));
            Assert.Equal(CommandLineManagement.CommandType.Operation, CommandLineManagement.Process(new[] { "/Close", "default" }));
            Assert.True(CommandLineManagement.HasCommand);
            Assert.Equal(DriveOperationType.Close, CommandLineManagement.Operation);
            Assert.Equal("DEFAULT", CommandLineManagement.Target);
            // Each of these is rejected: position 0, a second target, a letter followed by a
            // backslash, an operation name not known to the program, and RESIDENT given a target.
            foreach (string[] args in new[] { new[] { "/EJECT", "0" }, new[] { "/EJECT", "D:", "E:" }, new[] { "/EJECT", "D:\\" }, new[] { "/OPEN", "D:" }, new[] { "/RESIDENT", "D:" } })
            {
                Assert.Equal(CommandLineManagement.CommandType.Unknown, CommandLineManagement.Process(args));
                Assert.False(CommandLineManagement.HasCommand);
            }
        }

        [Fact]
        public void ShortcutStartsTheProgramWithItsOperation()
        {
            string path = Path.Combine(DrivesFolder, "shortcut.lnk");
            WindowsShell.CreateShortcut(path, "2", "Eject 2nd drive", DriveOperationType.Eject);

            byte[] link = File.ReadAllBytes(path);
            // The first int is read as the header length, and the same value is used as the offset
            // of the block that follows.
            Assert.Equal(0x4C, BitConverter.ToInt32(link, 0));
            Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(link.Skip(4).Take(16).ToArray()));
            Assert.Equal(0xA6, BitConverter.ToInt32(link, 20));
            // That block starts with its own length, so the strings begin just after it. The int
            // 16 bytes into the block gives the offset of the executable's path, which ends with a
            // zero byte.
            int info = 0x4C, strings = info + BitConverter.ToInt32(link, info);
            int basePath = info + BitConverter.ToInt32(link, info + 16);
            Assert.Equal(Application.ExecutablePath, Encoding.Default.GetString(link, basePath, Array.IndexOf(link, (byte)0, basePath) - basePath));
            // Each string is a 16-bit count of UTF-16 characters followed by the text, so each one
            // takes twice its count in bytes.
            int nameLength = BitConverter.ToUInt16(link, strings);
            Assert.Equal("Eject 2nd drive", Encoding.Unicode.GetString(link, strings + 2, nameLength * 2));
            int arguments = strings + 2 + nameLength * 2;
            // The arguments string from the shortcut, split on spaces, is fed to Startup directly.
            // Target "2" with Eject opens the second drive, E, and leaves D as the earlier tests
            // left it.
            string[] args = Encoding.Unicode.GetString(link, arguments + 2, BitConverter.ToUInt16(link, arguments) * 2).Split(' ');
            Assert.Equal(0, BitConverter.ToInt32(link, link.Length - 4));

            Ui.Run(() => Call(typeof(Program), "Startup", new object[] { args }));
            Assert.Equal("closed,open", Trays('D', 'E'));
        }
    }
}
