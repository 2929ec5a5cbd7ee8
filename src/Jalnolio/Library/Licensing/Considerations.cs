/*
 * Three values numbered explicitly from zero, with TrialMessage as the default.
 */
namespace Jalnolio.Library.Licensing
{
    public enum Considerations
    {
        TrialMessage = 0,
        TrialAccess = 1,
        AccessDenied =  2
    }
}
