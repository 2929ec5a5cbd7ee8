using System.Linq;
using Microsoft.Win32;

namespace Jalnolio.Library.Windows {

	/// <summary>
	/// Clase para administrar las claves y entradas en el registro de software.
	/// </summary>
	public static class Registry {

		/// <summary>
		/// Compañía por defecto.
		/// </summary>
		private const string COMPANY = "Jalnolio";


		/// <summary>
		/// Prepara la ruta de la clave o entrada.
		/// </summary>
		/// <param name="paths">Directorios de la ruta de la clave o entrada.</param>
		/// <returns>Ruta de la clave o entrada.</returns>
		private static string PrepareDataPath(params string[] paths) {
			// Blank segments are dropped, so "P", "", "x" gives "Jalnolio\P\x"; with all blank the
			// path ends in a trailing backslash.
			return COMPANY + @"\" + string.Join(@"\", paths.Where(item => !string.IsNullOrWhiteSpace(item)));
		}

		/// <summary>
		/// Obtiene la clave "Software" del registro sel software.
		/// </summary>
		/// <param name="users">Tipo de usuario para el acceso al registro.</param>
		/// <param name="writable">Tipo de acceso a la clave de registro.</param>
		/// <returns>Cade "Software" del registro.</returns>
		private static RegistryKey GetWindowsRegistrySoftwareKey(EnvironmentUsers users, bool writable) {
			RegistryKey result = null;
			switch (users) {
				// Common maps to HKEY_LOCAL_MACHINE; Local and Roaming both map to
				// HKEY_CURRENT_USER since the registry has no roaming split here.
				case EnvironmentUsers.Common:
					result = Microsoft.Win32.Registry.LocalMachine;
					break;
				case EnvironmentUsers.Local:
				case EnvironmentUsers.Roaming:
					result = Microsoft.Win32.Registry.CurrentUser;
					break;
			}
			// An unlisted enum value leaves result null and this throws NullReferenceException.
			return result.OpenSubKey("Software", writable);
		}

		/// <summary>
		/// Obtiene la clave de datos del software.
		/// </summary>
		/// <param name="users">Tipo de usuario para el acceso al registro.</param>
		/// <param name="writable">Tipo de acceso a la clave de registro.</param>
		/// <param name="productName">Nombre de la aplicación.</param>
		/// <param name="productVersion">Versión de la aplicación.</param>
		/// <param name="additionalPath">Ruta adicional de la clave.</param>
		/// <returns>Clave de datos del software.</returns>
		public static RegistryKey GetDataKey(EnvironmentUsers users, bool writable, string productName = "", string productVersion = "", string additionalPath = "") {
			// The "Software" key itself is opened read-only; write access is requested only on the
			// product subkey. Returns null if that subkey does not exist.
			using (RegistryKey software = GetWindowsRegistrySoftwareKey(users, false)) {
				return software.OpenSubKey(PrepareDataPath(productName, productVersion, additionalPath), writable);
			}
		}

		/// <summary>
		/// Crear la clave de datos del software.
		/// </summary>
		/// <param name="users">Tipo de usuario para el acceso al registro.</param>
		/// <param name="productName">Nombre de la aplicación.</param>
		/// <param name="productVersion">Versión de la aplicación.</param>
		/// <param name="additionalPath">Ruta adicional de la clave.</param>
		/// <returns>Clave de datos del software.</returns>
		public static RegistryKey CreateDataKey(EnvironmentUsers users, string productName = "", string productVersion = "", string additionalPath = "") {
			using (RegistryKey software = GetWindowsRegistrySoftwareKey(users, true)) {
				return software.CreateSubKey(PrepareDataPath(productName, productVersion, additionalPath));
			}
		}

		/// <summary>
		/// Elimina la clave de datos del software.
		/// </summary>
		/// <param name="users">Tipo de usuario para el acceso al registro.</param>
		/// <param name="deleteTree">Determina si se elimina el arbol de claves completo del software.</param>
		/// <param name="productName">Nombre de la aplicación.</param>
		/// <param name="productVersion">Versión de la aplicación.</param>
		/// <param name="additionalPath">Ruta adicional de la clave.</param>
		public static void DeleteDataKey(EnvironmentUsers users, bool deleteTree, string productName = "", string productVersion = "", string additionalPath = "") {
			using (RegistryKey software = GetWindowsRegistrySoftwareKey(users, true)) {
				if (deleteTree) {
					// The tree variant removes subkeys too; DeleteSubKey throws if the key still has
					// subkeys.
					software.DeleteSubKeyTree(PrepareDataPath(productName, productVersion, additionalPath));
				} else {
					software.DeleteSubKey(PrepareDataPath(productName, productVersion, additionalPath));
				}
			}
		}
	}
}
