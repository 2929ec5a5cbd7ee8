/*
 * Drive states with explicit values; Unknown is zero, the value an unset field holds.
 */
namespace Ejecty.Components
{
    public enum DriveOperationStatus
    {
        Unknown = 0,
        Closed = 1,
        Ejected = 2,
        Loaded = 3
    }
}
