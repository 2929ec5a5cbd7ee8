using System.Net;
using System.Net.Sockets;

namespace Ejecty.Library
{
	/// <summary>
	/// Keeps a second copy of the program from running. The first copy holds a port on the
	/// loopback address for its whole life, which works across processes on Windows and under
	/// Mono alike, where named mutexes and file locks do not.
	/// </summary>
	public static class SingleInstance
	{
		private const int					Port					= 47017;
		private static TcpListener			listener;

		/// <summary>
		/// Returns false when another copy already runs.
		/// </summary>
		public static bool Start()
		{
			try
			{
				listener					= new TcpListener(IPAddress.Loopback, Port);
				listener.ExclusiveAddressUse	= true;
				listener.Start();
				return true;
			}
			catch(SocketException)
			{
				return false;
			}
		}
	}
}
