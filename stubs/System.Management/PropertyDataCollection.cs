// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// PropertyDataCollection gives the properties of a ManagementBaseObject by name.

using System.Collections.Generic;

namespace System.Management
{
	/// <summary>
	/// The properties of a WMI object.
	/// </summary>
	public class PropertyDataCollection
	{
		private readonly Dictionary<string, object>	values;

		internal PropertyDataCollection(Dictionary<string, object> values)
		{
			this.values							= values;
		}

		/// <summary>
		/// The property of that name; its value is null when the object has no such property.
		/// </summary>
		/// <param name="propertyName">Name of the property, in any case.</param>
		public virtual PropertyData this[string propertyName]
		{
			get
			{
				object	value;

				values.TryGetValue(propertyName, out value);
				return new PropertyData(value);
			}
		}
	}
}
