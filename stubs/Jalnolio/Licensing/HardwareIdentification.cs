// Stand-in for the maker's licensing library (Jalnolio.dll), which is not available here.
// HardwareIdentification is the base the program derives its machine identities from; here
// it only lets Authorization ask the derived class to prepare them.

namespace Jalnolio.Licensing
{
	/// <summary>
	/// Base of the identities of the machine a licence is bound to.
	/// </summary>
	public abstract class HardwareIdentification
	{
		/// <summary>
		/// Prepares the identities of this machine.
		/// </summary>
		protected abstract void PrepareIdentities();

		internal void Prepare()
		{
			PrepareIdentities();
		}
	}
}
