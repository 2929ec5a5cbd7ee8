/*
 * Two interface choices, IOCTL and MCI, numbered zero and one by position.
 */
namespace Ejecty.Components
{
    public enum CommunicationInterface
    {
        IOCTL,
        MCI
    }
}
