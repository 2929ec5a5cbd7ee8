using System;
using System.IO;
using Jalnolio.Licensing;
using System.Windows.Forms;
using Jalnolio.Windows.Forms;
using Ejecty.Properties;
using Ejecty;

namespace Jalnolio.Library.Licensing {

	/// <summary>
	/// Prover de licenciamiento.
	/// </summary>
	public class Provider {

		/// <summary>
		/// Estructura de almacenamiento de las credenciales de autorización.
		/// </summary>
		public Authorization Authorization { get; private set; }
		/// <summary>
		/// Nombre del archivo de licencia a buscar.
		/// </summary>
		public string Filename { get; private set; }
		/// <summary>
		/// Última situación de licenciamiento.
		/// </summary>
		public LicenseStatus Status { get; private set; }
		/// <summary>
		/// Excepción producida en caso de que el estatus sea "Error".
		/// </summary>
		public Exception AuthorizationException { get; private set; }


		/// <summary>
		/// Constructor para inicializar el proveedor de licenciamiento.
		/// </summary>
		public Provider() : base() {
			Filename = "License";
			Status = LicenseStatus.None;
			AuthorizationException = null;
			Authorization = null;
			// The license file path is resolved now, so Program.Paths must be set before a
			// Provider is built.
			Authorization = new Authorization(Ejecty.Properties.Resources.ProductIdentifier, Application.ProductVersion, new Ejecty.Library.Licensing.HardwareIdentification(), new Package(GetPath()));
		}

		/// <summary>
		/// Obtiene la ruta del archivo de licenciamiento.
		/// </summary>
		/// <returns>Ruta del archivo esperado para licenciar.</returns>
		public string GetPath() {
			return Path.Combine(Program.Paths.CommonData, Filename + "." + Package.FileExtension);
		}

		/// <summary>
		/// Ejecuta el licenciamiento.
		/// </summary>
		public void PerformLicense() {
			// The previous exception is cleared on every run so it only ever belongs to the
			// current Status.
			AuthorizationException = null;
			if (File.Exists(GetPath())) {
				try {
					// A null result from Authorize means the file was read but not accepted,
					// reported as Invalid rather than Error.
					if (Authorization.Authorize() != null) {
						Status = LicenseStatus.Licensed;
					} else {
						Status = LicenseStatus.Invalid;
					}
				} catch (Exception authorizationException) {
					Status = LicenseStatus.Error;
					AuthorizationException = authorizationException;
				}
			} else {
				Status = LicenseStatus.NotFound;
			}
		}

		/// <summary>
		/// Proceso de consulta para autorización no licenciada o licenciada anónima
		/// </summary>
		/// <param name="consideration">Forma de autorización que ejecuta la consulta.</param>
		/// <param name="owner">Propietario del formulario de licenciamiento.</param>
		/// <param name="modal">Determina si el formulario de licenciamiento se muestra en modo modal.</param>
		/// <returns>Devuelve "true" si el software está licenciado, en caso contrario muestra el mensaje correspondiente y devuelve "false".</returns>
		public bool Consideration(Considerations consideration, IWin32Window owner = null, bool modal = true) {
			// Once licensed no message is shown regardless of the consideration requested.
			if (Status == LicenseStatus.Licensed) {
				return true;
			}
			switch (consideration) {
				case Considerations.TrialMessage:
					FormLicenseMessage.ShowTrialMessage(owner, modal);
					break;
				case Considerations.TrialAccess:
					FormLicenseMessage.ShowTrialAccess(owner, modal);
					break;
				case Considerations.AccessDenied:
					FormLicenseMessage.ShowAccessDenied(owner, modal);
					break;
			}
			// Returns false for any unlicensed status, even for an unlisted consideration where
			// nothing is shown.
			return false;
		}
	}
}
