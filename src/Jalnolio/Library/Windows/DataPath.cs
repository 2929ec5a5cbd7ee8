using System;
using System.IO;
using System.Collections.Generic;

namespace Jalnolio.Library.Windows {

	/// <summary>
	/// Clase para administrar los directorios del software.
	/// </summary>
	public static class DataPath {

		/// <summary>
		/// Objeto para prevenir de lanzar un error de "Race Condition".
		/// </summary>
		private static object objectInternalSynchronous;
		/// <summary>
		/// Compañía por defecto.
		/// </summary>
		private const string COMPANY = "Jalnolio";


		/// <summary>
		/// Inicializa los valores estáticos de la clase.
		/// </summary>
		static DataPath() {
			// A single lock shared by all DataPath calls, so directory checks, creation and
			// deletion within this process run one at a time.
			objectInternalSynchronous = new object();
		}

		/// <summary>
		/// Recupera el directorio de datos del usuario actual.
		/// </summary>
		/// <param name="users">Tipo de usuario del directorio de datos.</param>
		/// <returns>Ruta de datos de usuario.</returns>
		private static string RetrieveEnvironmentUser(EnvironmentUsers users) {
			string result = string.Empty;
			switch (users) {
				// An unlisted enum value leaves the base empty, and Path.Combine then yields a
				// relative path.
				case EnvironmentUsers.Common:
					result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
					break;
				case EnvironmentUsers.Local:
					result = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
					break;
				case EnvironmentUsers.Roaming:
					result = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
					break;
			}
			return result;
		}

		/// <summary>
		/// Obtiene la ruta del directorio del software.
		/// </summary>
		/// <param name="users">Tipo de usuario que reedirecciona el directorio de software.</param>
		/// <param name="useCompany">Utilizar el nombre de la compañía en el proceso.</param>
		/// <param name="productName">Nombre de la aplicación.</param>
		/// <param name="productVersion">Versión de la aplicación.</param>
		/// <param name="additionalDirectory">Directorio adicional para concluir en el proceso.</param>
		/// <returns>Ruta del directorio de software.</returns>
		public static string GetDataPath(EnvironmentUsers users, bool useCompany, string productName, string productVersion = "", string additionalDirectory = "") {
			List<string> items = new List<string>();
			items.Add(RetrieveEnvironmentUser(users));
			// Example: Roaming, company on, product "P", version "1.0" gives
			// "%APPDATA%\Jalnolio\P\1.0".
			if (useCompany) {
				items.Add(COMPANY);
			}
			items.Add(productName);
			// Blank version or extra directory are skipped so no empty segment is combined.
			if (!string.IsNullOrWhiteSpace(productVersion)) {
				items.Add(productVersion);
			}
			if (!string.IsNullOrWhiteSpace(additionalDirectory)) {
				items.Add(additionalDirectory);
			}
			return Path.Combine(items.ToArray());
		}

		/// <summary>
		/// Obtiene la ruta del directorio del software.
		/// </summary>
		/// <param name="users">Tipo de usuario que reedirecciona el directorio de software.</param>
		/// <param name="paths">Directorios a incorporar a la ruta final.</param>
		/// <returns>Ruta del directorio de software.</returns>
		public static string GetDataPath(EnvironmentUsers users, params string[] paths) {
			// The user base folder is always prepended as the first element; Path.Combine throws
			// if any element of paths is null.
			string[] items = new string[1 + paths.Length];
			items.SetValue(RetrieveEnvironmentUser(users), 0);
			Array.Copy(paths, 0, items, 1, paths.Length);
			return Path.Combine(items);
		}

		/// <summary>
		/// Determina si el directorio de software existe.
		/// </summary>
		/// <param name="path">Ruta del directorio de software.</param>
		/// <returns>Devuelve "true" si el directorio existe, en caso contrario devuelve "false".</returns>
		public static bool ExistsDataDirectory(string path) {
			lock (objectInternalSynchronous) {
				return Directory.Exists(path);
			}
		}

		/// <summary>
		/// Crea el directorio de software si no existe.
		/// </summary>
		/// <param name="path">Ruta del directorio de software.</param>
		/// <returns>Devuelve un objetio "DirectoryInfo" que representa el directorio generado.</returns>
		public static DirectoryInfo CreateDataDirectory(string path) {
			DirectoryInfo result = null;
			lock (objectInternalSynchronous) {
				result = Directory.CreateDirectory(path);
			}
			return result;
		}

		/// <summary>
		/// Elimina el directorio de software y sus directorios y archivos contenidos.
		/// </summary>
		/// <param name="path">Ruta del directorio de software.</param>
		public static void DeleteDataDirectory(string path) {
			lock (objectInternalSynchronous) {
				// Recursive: the whole tree with all its files is removed.
				Directory.Delete(path, true);
			}
		}
	}
}
