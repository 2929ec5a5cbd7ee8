// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// PropertyData is one property of a ManagementBaseObject.

namespace System.Management
{
	/// <summary>
	/// One property of a WMI object.
	/// </summary>
	public class PropertyData
	{
		internal PropertyData(object value)
		{
			Value								= value;
		}

		/// <summary>
		/// The value of the property, or null.
		/// </summary>
		public object Value { get; }
	}
}
