// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// ManagementObjectCollection holds the objects a ManagementObjectSearcher found.

using System.Collections.Generic;

namespace System.Management
{
	/// <summary>
	/// The objects found by a query.
	/// </summary>
	public class ManagementObjectCollection : IDisposable
	{
		private readonly List<ManagementBaseObject>	objects;

		internal ManagementObjectCollection(List<ManagementBaseObject> objects)
		{
			this.objects						= objects;
		}

		/// <summary>
		/// Gives an enumerator over the objects found.
		/// </summary>
		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(objects);
		}

		/// <summary>
		/// Releases the collection; the objects found hold nothing to release here.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// Steps through the objects found, in order.
		/// </summary>
		public class ManagementObjectEnumerator : IDisposable
		{
			private readonly List<ManagementBaseObject>	objects;
			private int									index		= -1;

			internal ManagementObjectEnumerator(List<ManagementBaseObject> objects)
			{
				this.objects					= objects;
			}

			/// <summary>
			/// The object at the enumerator's position.
			/// </summary>
			public ManagementBaseObject Current
			{
				get { return objects[index]; }
			}

			/// <summary>
			/// Moves to the next object.
			/// </summary>
			/// <returns>False when there is no next object.</returns>
			public bool MoveNext()
			{
				if(index < objects.Count)
				{
					index++;
				}

				return index < objects.Count;
			}

			/// <summary>
			/// Releases the enumerator; it holds nothing to release here.
			/// </summary>
			public void Dispose()
			{
			}
		}
	}
}
