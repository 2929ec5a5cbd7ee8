// Stand-in for the maker's licensing library (Jalnolio.dll), which is not available here.
// Package only names a licence file; nothing here reads or accepts it.

namespace Jalnolio.Licensing
{
	/// <summary>
	/// A licence package: the file a licence is expected in.
	/// </summary>
	public class Package
	{
		/// <summary>
		/// Extension of licence files, without the dot.
		/// </summary>
		public const string					FileExtension			= "lic";

		/// <summary>
		/// Names the licence file of this package.
		/// </summary>
		/// <param name="path">Path of the licence file.</param>
		public Package(string path)
		{
			// The path is not kept: nothing here reads the file.
		}
	}
}
