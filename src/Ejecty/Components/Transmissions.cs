/*
 * Two transfer modes numbered by position; Asynchronous comes first, making it zero.
 */
namespace Ejecty.Components
{
    public enum Transmissions
    {
        Asynchronous,
        Synchronous
    }
}
