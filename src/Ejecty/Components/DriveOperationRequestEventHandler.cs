/*
 * Delegate signature for handlers that receive a drive letter through
 * DriveOperationRequestEventArgs.
 */
namespace Ejecty.Components
{
    public delegate void DriveOperationRequestEventHandler(object sender, DriveOperationRequestEventArgs e);
}
