// Stand-in for the maker's licensing library (Jalnolio.dll), which is not available here.
// Authorization refuses every package: no licence key or key format exists here and none is
// made, so every start of the program is unlicensed (the trial check stays in force).

namespace Jalnolio.Licensing
{
	/// <summary>
	/// Authorizes a licence package for a product, version and machine.
	/// </summary>
	public class Authorization
	{
		private readonly HardwareIdentification	hardware;

		/// <summary>
		/// Prepares the authorization of a package.
		/// </summary>
		/// <param name="productId">Identifier of the product.</param>
		/// <param name="version">Version of the product.</param>
		/// <param name="hardware">Identities of this machine.</param>
		/// <param name="package">Licence package to authorize.</param>
		public Authorization(string productId, string version, HardwareIdentification hardware, Package package)
		{
			// Only the hardware is kept: with no key to check, the rest is never read.
			this.hardware						= hardware;
		}

		/// <summary>
		/// Authorizes the package. This stand-in accepts none.
		/// </summary>
		/// <returns>The accepted package, or null when it is refused; here always null.</returns>
		public Package Authorize()
		{
			if(hardware != null)
			{
				hardware.Prepare();
			}

			return null;
		}
	}
}
