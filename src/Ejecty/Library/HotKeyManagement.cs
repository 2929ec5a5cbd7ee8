using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Ejecty.Library {
    /// <summary>
    /// Serves to register hotkeys with Windows.
    /// </summary>
    public class HotKeyManagement : IMessageFilter, IDisposable {

        #region Types
        /// <summary>
        /// Represents a hotkey.
        /// </summary>
        public struct HotKey {
            /// <summary>
            /// The 'normal' key.
            /// </summary>
            public Keys Key { get; set; }
            /// <summary>
            /// The modifier keys.
            /// </summary>
            public KeyModifiers Modifiers { get; set; }
        }

        /// <summary>
        /// Modifier keys.
        /// </summary>
        [Flags]
        public enum KeyModifiers {
            /// <summary>
            /// These values are passed unchanged as fsModifiers, so they must stay equal to the
            /// Win32 MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN flags.
            /// </summary>
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Windows = 8
        }

        /// <summary>
        /// The event arguments that will be passed to the event subscribers.
        /// </summary>
        public class HotKeyPressedEventArgs : EventArgs {
            public HotKeyPressedEventArgs(int id, HotKey hotkey) {
                this.ID = id;
                this.HotKey = hotkey;
            }

            public HotKey HotKey { get; private set; }
            public int ID { get; private set; }
        }
        
        private static class NativeMethods {
            /// <summary>
            /// Registers a hotkey with Windows.
            /// </summary>
            /// <param name="hWnd">The hadle to the window to register the hotkey with.</param>
            /// <param name="id">The unique ID to register the hotkey with.</param>
            /// <param name="fsModifiers">The modifiers of the hotkey.</param>
            /// <param name="vk">The key of the hotkey.</param>
            /// <returns>true if the function succeeds; false otherwise.</returns>
            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

            /// <summary>
            /// Unregisters a hotkey from Windows.
            /// </summary>
            /// <param name="hWnd">The handle to the window to unregister the hotkey from.</param>
            /// <param name="id">The unique ID of the hotkey to unregister. If the window handle is not NULL, id should be the same as the id specified in the RegisterHotKey function that registered the hotkey. If the window handle is NULL, GlobalDeleteAtom must have been called by the thread with this id.</param>
            /// <returns>true if the function succeeds; false otherwise.</returns>
            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        }
 #endregion
        
        #region HotKeyPremades
        public static HotKeyManagement Instance;
        
        public enum HotKeyRequest {
            None,
            Eject,
            Close,
            EjectAll,
            CloseAll,
            Application
        }

        public static HotKeyManagement.HotKey CreateHotKey(HotKeyManagement.HotKeyRequest request) {
            switch (request) {
                case HotKeyRequest.Eject:
                    return new HotKey { Key = Keys.Oemcomma, Modifiers = KeyModifiers.Control | KeyModifiers.Shift }; // Control + Shift + Comma
                case HotKeyRequest.Close:
                    return new HotKey { Key = Keys.OemPeriod, Modifiers = KeyModifiers.Control | KeyModifiers.Shift }; // Control + Shift + Dot
                case HotKeyRequest.EjectAll:
                    return new HotKey { Key = Keys.OemSemicolon, Modifiers = KeyModifiers.Control | KeyModifiers.Shift }; // Control + Shift + Semicolon
                case HotKeyRequest.CloseAll:
                    return new HotKey { Key = Keys.OemQuotes, Modifiers = KeyModifiers.Control | KeyModifiers.Shift }; // Control + Shift + Apostrophe
                case HotKeyRequest.Application:
                    return new HotKey { Key = Keys.OemQuestion, Modifiers = KeyModifiers.Control | KeyModifiers.Shift }; // Control + Shift + Slash
                default:
                    // Key and Modifiers are both None here, which RegisterHotKey rejects with an
                    // ArgumentException.
                    return new HotKey { };
            }
        }

        /// <summary>
        /// This must mirror CreateHotKey. Modifiers are compared exactly, so Control + Shift + Alt
        /// + Comma yields None.
        /// </summary>
        public static HotKeyRequest DetermineRequest(HotKeyManagement.HotKey hotkey) {
            if (hotkey.Key == Keys.Oemcomma && hotkey.Modifiers == (KeyModifiers.Control | KeyModifiers.Shift)) // Control + Shift + Comma
                return HotKeyRequest.Eject;
            if (hotkey.Key == Keys.OemPeriod && hotkey.Modifiers == (KeyModifiers.Control | KeyModifiers.Shift)) // Control + Shift + Dot
                return HotKeyRequest.Close;
            if (hotkey.Key == Keys.OemSemicolon && hotkey.Modifiers == (KeyModifiers.Control | KeyModifiers.Shift)) // Control + Shift + Semicolon
                return HotKeyRequest.EjectAll;
            if (hotkey.Key == Keys.OemQuotes && hotkey.Modifiers == (KeyModifiers.Control | KeyModifiers.Shift)) // Control + Shift + Apostrophe
                return HotKeyRequest.CloseAll;
            if (hotkey.Key == Keys.OemQuestion && hotkey.Modifiers == (KeyModifiers.Control | KeyModifiers.Shift)) // Control + Shift + Slash
                return HotKeyRequest.Application;
            return HotKeyRequest.None;
        }

        #endregion

        /// <summary>
        /// The HotKeyPressedEventHandler that represents the method that handles the HotKeyManager.HotKeyPressed event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A HotKeyManager.HotKeyPressedEventArgs that contains the event data.</param>
        public delegate void HotKeyPressedEventHandler(object sender, HotKeyPressedEventArgs e);
        
        /// <summary>
        /// An event which is raised when one of the registered hotkeys has been pressed.
        /// </summary>
        public event HotKeyPressedEventHandler HotKeyPressed;
        
        /// <summary>
        /// Private fields
        /// </summary>
        private bool disposed = false;
        private IntPtr handle;
        private Dictionary<int, HotKey> dicHotKeys;
        private const int WM_HOTKEY = 0x0312;


        /// <summary>
        /// Creates a new instance of the HotKeyManager.
        /// </summary>
        /// <param name="handle">The window handle the hotkeys are registered to. The HotKeyManager filters all events in the message pump of this window.</param>
        private HotKeyManagement(IntPtr handle) {
            this.handle = handle;
            dicHotKeys = new Dictionary<int, HotKey>();
            // The filter sees messages from this application's message loop, which is how
            // WM_HOTKEY posted to the window reaches PreFilterMessage.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Cleans up resources.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // A second Dispose does nothing. Registrations are released only on the disposing
            // path.
            if (!disposed) {
                if (disposing) {
                    // The filter is removed before unregistering so no HotKeyPressed event is
                    // raised once disposal starts.
                    Application.RemoveMessageFilter(this);
                    ClearHotKeys();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Raises the HotKeyPressed event.
        /// </summary>
        /// <param name="id">The id of the hotkey that was pressed.</param>
        private void OnHotKeyPressed(int id) {
            // The indexer cannot miss here because PreFilterMessage checks ContainsKey before
            // calling.
            if (HotKeyPressed != null)
                HotKeyPressed(this, new HotKeyPressedEventArgs(id, dicHotKeys[id]));
        }

        /// <summary>
        /// Filters all Windows messages and throws an event when a HotKey is pressed.
        /// </summary>
        /// <param name="m">The Message that was received.</param>
        /// <returns>Returns true to stop the hotkey message from being dispatched.</returns>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public bool PreFilterMessage(ref Message m) {
            // WParam carries the id given to RegisterHotKey. Messages for other windows or unknown
            // ids return false and are dispatched normally; returning true consumes the message.
            if (m.Msg == WM_HOTKEY && m.HWnd == handle && dicHotKeys.ContainsKey((int)m.WParam)) {
                OnHotKeyPressed((int)m.WParam);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers a new hotkey with the HotKeyManager.
        /// </summary>
        /// <param name="hotkey">The HotKey to register (will be copied).</param>
        /// <returns>The ID of the registered hotkey or null on error.</returns>
        public int? RegisterHotKey(HotKey hotkey) {
            // A hotkey needs a real key and at least one modifier.
            if (hotkey.Key == Keys.None || hotkey.Modifiers == KeyModifiers.None) throw new ArgumentException(Program.TextsResource.GetText(this, "RegisterError"));
            
            // The next id is one above the largest recorded: an empty dictionary yields 0, so the
            // first id is 1; with ids 1, 2 and 3 recorded the next is 4, even after 1 is
            // unregistered. ClearHotKeys empties the dictionary, so numbering starts again at 1.
            int id = dicHotKeys.Keys.DefaultIfEmpty().Max() + 1;
            // A failed registration does not throw. The id is freed for a null window and
            // registration is tried once more; a second failure returns null and nothing is
            // recorded.
            if (!NativeMethods.RegisterHotKey(handle, id, hotkey.Modifiers, hotkey.Key)) {
                // Unregister the key and try again
                NativeMethods.UnregisterHotKey(IntPtr.Zero, id);
                if (!NativeMethods.RegisterHotKey(handle, id, hotkey.Modifiers, hotkey.Key)) {
                    return null;
                }
            }

            // Entries are added only after Windows accepted the registration, so the dictionary
            // lists exactly the ids PreFilterMessage will answer to.
            dicHotKeys.Add(id, hotkey);
            return id;
        }

        /// <summary>
        /// Unregisters a hotkey.
        /// </summary>
        /// <param name="id">The ID of the hotkey to unregister (returned by RegisterHotKey).</param>
        /// <returns>True on success.</returns>
        public bool UnregisterHotKey(int id) {
            bool result = NativeMethods.UnregisterHotKey(handle, id);
            // The entry is kept when Windows refuses, so a failed call leaves the hotkey still
            // dispatched.
            if (result) dicHotKeys.Remove(id);
            return result;
        }

        /// <summary>
        /// Unregisters all registered hotkeys.
        /// </summary>
        public void ClearHotKeys() {
            // The ids are copied first because UnregisterHotKey removes entries, which would break
            // an enumeration over the live key collection.
            int[] keyids = new int[dicHotKeys.Keys.Count];
            dicHotKeys.Keys.CopyTo(keyids, 0);
            for (int i = keyids.Length - 1; i > -1; i--) {
                UnregisterHotKey(keyids[i]);
            }
            // Entries whose unregistration failed are still dropped here, so the dictionary always
            // ends empty.
            dicHotKeys.Clear();
        }

        /// <summary>
        /// Gets the hotkey for the specified ID.
        /// </summary>
        /// <param name="id">The ID of the hotkey.</param>
        /// <returns>The hotkey.</returns>
        public HotKey GetHotKey(int id) {
            if (!dicHotKeys.ContainsKey(id)) throw new ArgumentException(Program.TextsResource.GetText(this, "IDInvalid"));
            return dicHotKeys[id];
        }
        public static HotKeyManagement CreateInstance(IntPtr handle) {
            // Only the first call creates the instance; the handle passed to later calls is
            // ignored. HotKeysPreparation needs this to have run, as it uses Instance directly.
            if (Instance == null) Instance = new HotKeyManagement(handle);
            return Instance; 
        }
        /// <summary>
        /// Separates the 'normal' key of a Windows Keys value from its modifiers.
        /// </summary>
        /// <param name="keydata">The Keys value to separate.</param>
        /// <param name="key">The 'normal' key.</param>
        /// <returns>The modifiers.</returns>
        public static KeyModifiers GetModifiers(Keys keydata, out Keys key) {
            key = keydata;
            KeyModifiers modifiers = KeyModifiers.None;
            // XOR clears a bit already known to be set. For example, Control | Shift | OemComma
            // gives Control | Shift with key OemComma. The Windows modifier is never produced
            // here.
            if ((keydata & Keys.Control) > 0) {
                modifiers |= KeyModifiers.Control;
                key = keydata ^ Keys.Control;
            }
            if ((keydata & Keys.Shift) > 0) {
                modifiers |= KeyModifiers.Shift;
                key = key ^ Keys.Shift;
            }
            if ((keydata & Keys.Alt) > 0) {
                modifiers |= KeyModifiers.Alt;
                key = key ^ Keys.Alt;
            }
            // Menu is the Alt key. A press of a modifier alone, such as Control | ControlKey,
            // leaves no usable key, so None is returned.
            if (key == Keys.ShiftKey || key == Keys.ControlKey || key == Keys.Menu) {
                key = Keys.None;
            }
            return modifiers;
        }
        
        /// <summary>
        /// Creates Hotkeys and Registers them to the Application
        /// </summary>
        public static void HotKeysPreparation() {
            if (Ejecty.Properties.Settings.Default.HotKeys) {
                // Clearing first keeps repeated calls from stacking duplicate registrations; the
                // five hotkeys then get ids 1 to 5 if all succeed.
                Instance.ClearHotKeys();
                Instance.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.Eject));
                Instance.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.Close));
                Instance.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.EjectAll));
                Instance.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.CloseAll));
                Instance.RegisterHotKey(HotKeyManagement.CreateHotKey(HotKeyManagement.HotKeyRequest.Application));
            } else {
                Instance.ClearHotKeys();
            }
        }
    }
}
