using System;
using System.ComponentModel;

namespace Ejecty.Properties {

    /// <summary>
    /// Raises a "NameChanged" event for the settings the forms bind to, as well as
    /// PropertyChanged: Mono's data binding listens for those events only.
    /// </summary>
    internal sealed partial class Settings {

        public event EventHandler LocationChanged;

        public event EventHandler ShowTopChanged;

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            base.OnPropertyChanged(sender, e);
            EventHandler handler = e.PropertyName == "Location" ? LocationChanged : e.PropertyName == "ShowTop" ? ShowTopChanged : null;
            if (handler != null) {
                handler(this, e);
            }
        }
    }
}
