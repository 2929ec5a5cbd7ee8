// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// ManagementBaseObject is one object found by a query: here a drive and its properties.

using System.Collections.Generic;

namespace System.Management
{
	/// <summary>
	/// A WMI object and its properties.
	/// </summary>
	public class ManagementBaseObject
	{
		internal ManagementBaseObject(Dictionary<string, object> properties)
		{
			Properties							= new PropertyDataCollection(properties);
		}

		/// <summary>
		/// The properties of the object.
		/// </summary>
		public virtual PropertyDataCollection Properties { get; }
	}
}
