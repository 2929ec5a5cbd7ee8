using System.Windows.Forms;
using Jalnolio.Library.Windows;

namespace Ejecty.Library
{
	/// <summary>
	/// Folders the application keeps its data in.
	/// </summary>
	public class Paths
	{
		/// <summary>
		/// Resolves the folders and creates the common data folder when it is missing.
		/// </summary>
		public Paths()
		{
			CommonData						= DataPath.GetDataPath(EnvironmentUsers.Common, true, Application.ProductName);

			if(!DataPath.ExistsDataDirectory(CommonData))
				DataPath.CreateDataDirectory(CommonData);
		}

		/// <summary>
		/// Data folder shared by all users, where the licence file is looked for.
		/// </summary>
		public string CommonData { get; private set; }
	}
}
