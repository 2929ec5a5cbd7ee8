/*
 * Two operation kinds with explicit values; Eject is zero and so the default.
 */
using System.Windows.Forms;

namespace Ejecty.Components
{
    public enum DriveOperationType
    {
        Eject = 0,
        Close = 1
    }
}
