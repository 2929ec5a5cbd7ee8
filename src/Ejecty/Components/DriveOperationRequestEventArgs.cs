/*
 * Event data carrying one drive letter, fixed at construction because the setter is private and
 * only the constructor assigns it.
 */
using System;

namespace Ejecty.Components
{
    public class DriveOperationRequestEventArgs : EventArgs
    {
        public DriveOperationRequestEventArgs(Char driveLetter)
        {
            this.Drive = driveLetter;
        }

        public Char Drive
        {
            get;
            private set;
        }
    }
}
