// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// ManagementQuery holds the text of a WMI query; ManagementObjectSearcher reads it.

namespace System.Management
{
	/// <summary>
	/// A WMI query, kept as its text.
	/// </summary>
	public abstract class ManagementQuery
	{
		internal ManagementQuery()
		{
		}

		/// <summary>
		/// The text of the query, such as "SELECT * FROM Win32_CDROMDrive".
		/// </summary>
		public virtual string QueryString { get; set; }
	}
}
