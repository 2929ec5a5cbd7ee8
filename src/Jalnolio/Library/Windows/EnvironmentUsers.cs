/*
 * Three user scopes, Common, Local and Roaming, numbered from zero by position.
 */
namespace Jalnolio.Library.Windows
{
    public enum EnvironmentUsers
    {
        Common,
        Local,
        Roaming
    }
}
