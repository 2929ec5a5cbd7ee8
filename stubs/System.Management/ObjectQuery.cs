// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// ObjectQuery is a query for WMI objects; its text is set through QueryString.

namespace System.Management
{
	/// <summary>
	/// A query for WMI objects.
	/// </summary>
	public class ObjectQuery : ManagementQuery
	{
		/// <summary>
		/// Makes a query with no text yet.
		/// </summary>
		public ObjectQuery()
		{
		}
	}
}
