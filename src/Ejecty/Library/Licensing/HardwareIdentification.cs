/*
 * Overrides the licensing base class's PrepareIdentities with an empty body.
 */
namespace Ejecty.Library.Licensing
{
	class HardwareIdentification : Jalnolio.Licensing.HardwareIdentification
	{
		protected override void PrepareIdentities()
		{
		}
	}
}
