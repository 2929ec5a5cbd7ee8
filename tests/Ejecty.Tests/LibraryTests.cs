/*
 * Exercises the helper library on its own: texts looked up by id, string helpers, data folder and
 * registry key paths, hot key encoding and registration, and licence file handling. Some checks
 * compare the library's results with the values that Program itself uses, such as
 * Program.Paths.CommonData and Program.TextsResource. The licence test writes a file into the
 * common data folder and removes it in a finally block, so every other test still sees no licence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ejecty.Library;
using Jalnolio.Library;
using Jalnolio.Library.Extensions;
using Jalnolio.Library.Licensing;
using Jalnolio.Library.Windows;
using Xunit;
using JalnolioRegistry = Jalnolio.Library.Windows.Registry;

namespace Ejecty.Tests
{
    public class LibraryTests : ProgramTest
    {
        [Fact]
        public void TextsAreFoundByIdFormattedAndEndAtTheirTerminator()
        {
            // Reads Texts.txt embedded in this test assembly.
            TextsResource resource = new TextsResource("Texts.txt", "", typeof(LibraryTests).Assembly);

            // Ids match regardless of case ("first", "SECOND"). A text that spans several lines
            // comes back joined with Environment.NewLine.
            Assert.Equal("Line one" + Environment.NewLine + "Line two", resource.GetText("first"));
            Assert.Equal("2 of 3", resource.GetTextFormatted("SECOND", 2, 3));
            // "Broken" gives null, while "Last", which follows it, is still found.
            Assert.Null(resource.GetText("Broken"));
            Assert.Equal("found", resource.GetText("Last"));
            Assert.Null(resource.GetText("Missing"));
            Assert.Null(resource.GetTextFormatted("Missing", 1));
            Assert.Equal("Drive not found", Program.TextsResource.GetText("DriveStates", "DriveNotFoundTitle"));
            Assert.Equal("1 CD/DVD-Rom drive found.", Program.TextsResource.GetTextFormatted(typeof(Forms.FormInformation), "PromptDrives", 1, ""));
        }

        [Fact]
        public void StringsInsertIntoChunksAndReplaceInOrder()
        {
            // A separator goes between full chunks of the given size: 10 characters give
            // "abcd-efgh-ij", while 8 characters give "abcd-efgh" with no trailing dash.
            Assert.Equal("abcd-efgh-ij", "abcdefghij".ChunkInsert(4, "-"));
            Assert.Equal("abcd-efgh", "abcdefgh".ChunkInsert(4, "-"));
            Assert.Equal("", "".ChunkInsert(4, "-"));
            // A chunk size of 0 or an empty separator is rejected.
            Assert.Throws<ArgumentException>(() => "abc".ChunkInsert(0, "-"));
            Assert.Throws<ArgumentException>(() => "abc".ChunkInsert(2, ""));
            // Pairs are applied one after another: "a" to "b" turns "abc" into "bbc", then "b" to
            // "c" gives "ccc".
            Assert.Equal("ccc", "abc".Replacement(new Dictionary<string, string> { { "a", "b" }, { "b", "c" } }));
            Assert.Throws<ArgumentNullException>(() => "abc".Replacement(null));
        }

        [Fact]
        public void DataPathBuildsCreatesAndDeletesFolders()
        {
            string roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // When the flag is true, a "Jalnolio" folder is put in front of the product. A part
            // that is blank, such as " " or "", is left out of the path.
            Assert.Equal(Path.Combine(roaming, "Jalnolio", "P", "1.0"), DataPath.GetDataPath(EnvironmentUsers.Roaming, true, "P", "1.0", " "));
            Assert.Equal(Path.Combine(roaming, "P", "x"), DataPath.GetDataPath(EnvironmentUsers.Roaming, false, "P", "", "x"));
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "a", "b"), DataPath.GetDataPath(EnvironmentUsers.Local, "a", "b"));
            Assert.Equal(DataPath.GetDataPath(EnvironmentUsers.Common, true, "Ejecty"), Program.Paths.CommonData);
            Assert.True(DataPath.ExistsDataDirectory(Program.Paths.CommonData));

            string folder = Path.Combine(DrivesFolder, "data", "sub");
            DataPath.CreateDataDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "file"), "x");
            // Deleting the parent also removes the subfolder and the file inside it.
            DataPath.DeleteDataDirectory(Path.Combine(DrivesFolder, "data"));
            Assert.False(DataPath.ExistsDataDirectory(folder));
        }

        [Fact]
        public void RegistryKeysAreCreatedOpenedAndDeleted()
        {
            // A unique product name keeps this key apart from any other.
            string product = "EjectyTest" + Guid.NewGuid().ToString("N");
            using (Microsoft.Win32.RegistryKey key = JalnolioRegistry.CreateDataKey(EnvironmentUsers.Local, product, "", "Options"))
            {
                key.SetValue("Value", "1");
            }
            // A key created under Local is read back under Roaming with the flag false, so both
            // map to the same key here. The blank part is skipped.
            Assert.Equal("1", JalnolioRegistry.GetDataKey(EnvironmentUsers.Roaming, false, product, " ", "Options").GetValue("Value"));
            // With the flag false, deleting the product key throws while it still holds Options;
            // with true, the key is removed together with its subkeys.
            Assert.Throws<InvalidOperationException>(() => JalnolioRegistry.DeleteDataKey(EnvironmentUsers.Local, false, product));
            JalnolioRegistry.DeleteDataKey(EnvironmentUsers.Local, true, product);
            Assert.Null(JalnolioRegistry.GetDataKey(EnvironmentUsers.Local, false, product));
        }

        [Fact]
        public void HotKeysAreMadeReadAndRegisteredOnce()
        {
            Keys key;
            // Modifier bits are split out into KeyModifiers and the rest is returned as the key.
            // Alt plus Menu leaves Keys.None, as Menu gives no key beyond the modifier itself.
            Assert.Equal(HotKeyManagement.KeyModifiers.Control | HotKeyManagement.KeyModifiers.Shift, HotKeyManagement.GetModifiers(Keys.Control | Keys.Shift | Keys.Oemcomma, out key));
            Assert.Equal(Keys.Oemcomma, key);
            Assert.Equal(HotKeyManagement.KeyModifiers.Alt, HotKeyManagement.GetModifiers(Keys.Alt | Keys.Menu, out key));
            Assert.Equal(Keys.None, key);
            foreach (HotKeyManagement.HotKeyRequest request in Enum.GetValues(typeof(HotKeyManagement.HotKeyRequest)))
            {
                Assert.Equal(request, HotKeyManagement.DetermineRequest(HotKeyManagement.CreateHotKey(request)));
            }
            HotKeyManagement.HotKey eject = HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.Eject);
            // An extra modifier makes the hot key match no request.
            eject.Modifiers |= HotKeyManagement.KeyModifiers.Alt;
            Assert.Equal(HotKeyManagement.HotKeyRequest.None, HotKeyManagement.DetermineRequest(eject));

            Ui.Run(() =>
            {
                using (Form form = new Form())
                using (HotKeyManagement hotKeys = HotKeyManagement.CreateInstance(form.Handle))
                {
                    // The first registration gets id 1, registering the same hot key again gives
                    // null, and a hot key made for None is refused.
                    Assert.Equal(1, hotKeys.RegisterHotKey(eject));
                    Assert.Null(hotKeys.RegisterHotKey(eject));
                    Assert.Throws<ArgumentException>(() => hotKeys.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.None)));
                    // A message carrying id 1 but sent to a zero window handle is not handled.
                    Message other = Message.Create(IntPtr.Zero, 0x0312, new IntPtr(1), IntPtr.Zero);
                    Assert.False(hotKeys.PreFilterMessage(ref other));
                    // Clearing the hot keys also resets the ids, so the next registration gets 1
                    // again.
                    hotKeys.ClearHotKeys();
                    Assert.Equal(1, hotKeys.RegisterHotKey(eject));

                    // An id freed before the last one is not handed out twice.
                    Assert.Equal(2, hotKeys.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.Close)));
                    Assert.True(hotKeys.UnregisterHotKey(1));
                    Assert.Equal(3, hotKeys.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.EjectAll)));
                    Assert.Equal(4, hotKeys.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.CloseAll)));
                }
            });
        }

        [Fact]
        public void LicenceIsNotFoundWithoutAFileAndInvalidWithOne()
        {
            string path = Program.LicensingProvider.GetPath();
            // The licence file is License.lic in the program's common data folder. With no file
            // there, the status is NotFound.
            Assert.Equal(Path.Combine(Program.Paths.CommonData, "License.lic"), path);
            Assert.Equal(LicenseStatus.NotFound, Program.LicensingProvider.Status);
            File.WriteAllText(path, "any licence");
            try
            {
                // Any content that does not form a valid licence makes the status Invalid.
                Program.LicensingProvider.PerformLicense();
                Assert.Equal(LicenseStatus.Invalid, Program.LicensingProvider.Status);
                Ui.Run(() =>
                {
                    // Access is refused. The message is shown modeless with no owner, so pumping
                    // for up to a second lets the form appear and be recorded.
                    Assert.False(Program.LicensingProvider.Consideration(Considerations.AccessDenied, null, false));
                    Ui.Pump(() => Ui.Dialogs.Count > 0, 1000);
                });
            }
            finally
            {
                // The file is deleted whatever happens, so the status of other tests is not
                // changed.
                File.Delete(path);
            }
            Assert.StartsWith("FormLicenseMessage", Ui.Dialogs[0]);
        }
    }
}
