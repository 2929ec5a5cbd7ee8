/*
 * License states with explicit values, from None at zero up to Licensed at four.
 */
namespace Jalnolio.Library.Licensing
{
    public enum LicenseStatus
    {
        None = 0,
        NotFound = 1,
        Invalid = 2,
        Error = 3,
        Licensed = 4
    }
}
