/*
 * Three application modes with explicit values; Hybrid is zero, so it is the default.
 */
namespace Ejecty.Components
{
    public enum ApplicationMode
    {
        Hybrid = 0,
        Master = 1,
        Resident = 2
    }
}
