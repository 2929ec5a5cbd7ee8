using System;
using System.Windows.Forms;
using Jalnolio.Library.Licensing;
using Jalnolio.Library;
using Ejecty.Properties;
using Ejecty.Forms;
using Ejecty.Library;
using Ejecty.Library.Controllers;
using Ejecty.Library.Detectors;
using Ejecty.Components;

namespace Ejecty {

	/// <summary>
	/// Programa principal.
	/// </summary>
	public static class Program {

		/// <summary>
		/// Formulario principal de la aplicación.
		/// </summary>
		public static FormApplication FormApplication;
		/// <summary>
		/// Modo de la aplicación en curso.
		/// </summary>
		public static ApplicationMode CurrentApplicationMode;
		/// <summary>
		/// Detector de dispositivos.
		/// </summary>
		public static DriveDetector DriveDetector;
		/// <summary>
		/// Controlador de dispositivo.
		/// </summary>
		public static DriveControl DriveControl;
		/// <summary>
		/// Información de dispositivo.
		/// </summary>
		public static DriveInformation DriveInformation;
		/// <summary>
		/// Proveedor de licencias.
		/// </summary>
		public static Provider LicensingProvider;
		/// <summary>
		/// Recursos de caracteres.
		/// </summary>
		public static TextsResource TextsResource;
		/// <summary>
		/// Rutas de la aplicación.
		/// </summary>
		public static Paths Paths;


		/// <summary>
		/// Punto de entrada principal de la aplicación.
		/// </summary>
		/// <param name="args">Argumentos de línea de comando.</param>
		[STAThread]
		private static void Main(string[] args) {
			// Handlers are attached before anything else so failures during startup are reported
			// too.
			UnhandledExceptions();
			if (!Startup(args)) {
				return;
			}
			Application.ApplicationExit += PublicEventHandlers.Application_ApplicationExit;
			// Checked only after argument handling, so command-line operations and help run even
			// while another instance is open.
			if (!SingleInstance.Start()) {
				return;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormEjecty());
		}

		/// <summary>
		/// Configuración de excepciones.
		/// </summary>
		private static void UnhandledExceptions() {
			Application.ThreadException += PublicEventHandlers.Application_ThreadException;
			// Must be set before any form is created, or Windows Forms throws.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			AppDomain.CurrentDomain.UnhandledException += PublicEventHandlers.CurrentDomain_UnhandledException;
		}

		/// <summary>
		/// Inicialización de la aplicación y parseo de argumentos.
		/// </summary>
		/// <param name="args">Argumentos de línea de comando.</param>
		/// <returns>Devuelve "true" si la aplicación debe continuar su ejecución.</returns>
		private static bool Startup(string[] args) {
			// Procesamos la línea de comandos dada en "args".
			switch (CommandLineManagement.Process(args)) {
				case CommandLineManagement.CommandType.Execute:
					// A plain launch uses the saved mode; the resident switch overrides it for
					// this run only.
					CurrentApplicationMode = Settings.Default.ApplicationMode;
					InitializeComponents();
					break;
				case CommandLineManagement.CommandType.Resident:
					CurrentApplicationMode = ApplicationMode.Resident;
					InitializeComponents();
					break;
				case CommandLineManagement.CommandType.Operation:
					// Command-line operations skip the detector and drive information, and end the
					// process once the operation returns.
					InitializeComponents(false);
					ControllerCaller.PerformCommandLineOperationOnDrive();
					return false;
				case CommandLineManagement.CommandType.Help:
					CommandLineManagement.ShowCommandLineHelp();
					return false;
				case CommandLineManagement.CommandType.Unknown:
					CommandLineManagement.ShowCommandLineHelp();
					return false;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Inicializacion de componentes de la aplicación.
		/// </summary>
		/// <param name="complete">Determina si inicializa todos los componentes.</param>
		private static void InitializeComponents(bool complete = true) {
			// Paths comes first because the licensing provider built below reads it.
			Paths = new Paths();
			TextsResource = new TextsResource();
			if (complete) {
				DriveDetector = new DriveDetector();
				DriveDetector.DeviceConnected += PublicEventHandlers.DriveDetector_DeviceConnected;
				DriveDetector.DeviceDisconnected += PublicEventHandlers.DriveDetector_DeviceDisconnected;
				DriveInformation = new DriveInformation();
			}
			DriveControl = new DriveControl();
			DriveControl.DriveEjectCompleted += PublicEventHandlers.DriveControl_DriveEjectCompleted;
			DriveControl.DriveCloseCompleted += PublicEventHandlers.DriveControl_DriveCloseCompleted;
			LicensingProvider = new Provider();
			// Licensing is evaluated once at startup; Status is not refreshed later here.
			LicensingProvider.PerformLicense();
		}
	}
}
