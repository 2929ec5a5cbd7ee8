/*
 * Delegate signature for handlers that take a sender and DriveDetectorEventArgs.
 */
namespace Ejecty.Library.Detectors
{
    public delegate void DriveDetectorEventHandler(object sender, DriveDetectorEventArgs e);
}
