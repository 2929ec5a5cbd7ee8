using System.IO;
using System.Text;
using System.Reflection;

namespace Jalnolio.Library {

	/// <summary>
	/// Clase para manejar las cadenas de idioma.
	/// </summary>
	/// <remarks>
	///		<para>Formato del archivo de texto:</para>
	///		<para xml:space="preserve"><code>#TEXTID
	///		Cadena formateada.
	///		; ¡Estos son comentarios (;)!
	///		#TEXTID
	///		Cadena formateada.
	///		;
	/// </code></para>
	/// </remarks>
	public class TextsResource {

		/// <summary>
		/// Stream del recurso.
		/// </summary>
		private Stream streamBase;
		/// <summary>
		/// StreamReader de "streamBase".
		/// </summary>
		private StreamReader reader;
		/// <summary>
		/// Marca de inicio del ID del texto: "#".
		/// </summary>
		private const byte StartToken = 35;
		/// <summary>
		/// Marca de fin del texto: ";".
		/// </summary>
		private const char EndToken = ';';


		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		/// <param name="resourceName">Nombre del recurso de idioma.</param>
		/// <param name="resourceNamespace">Espacio de nombres donde se encuentra el recurso.</param>
		/// <param name="resourceAssembly">Ensamblado en el que se encuentra el recurso.</param>
		public TextsResource(string resourceName = "Texts.txt", string resourceNamespace = "", Assembly resourceAssembly = null) {
			// With no assembly given, the resource is looked up in this library's own assembly,
			// not the caller's, so callers in another assembly must pass theirs.
			if (resourceAssembly == null) {
				resourceAssembly = Assembly.GetExecutingAssembly();
			}
			// The default prefix is "<AssemblyName>.Resources.", matching how embedded resources
			// in a Resources folder are named; a namespace passed in must carry its own trailing
			// dot.
			if (string.IsNullOrEmpty(resourceNamespace)) {
				resourceNamespace = resourceAssembly.GetName().Name + ".Resources.";
			}
			// If no resource has this name the stream is null and the StreamReader constructor
			// below throws.
			streamBase = resourceAssembly.GetManifestResourceStream(resourceNamespace + resourceName);
			reader = new StreamReader(streamBase);
		}

		/// <summary>
		/// Desecha el recurso de caracteres de idioma.
		/// </summary>
		public void Dispose() {
			// The reader is disposed before its stream; after this call any GetText throws because
			// both fields are null.
			reader.Dispose();
			reader = null;
			streamBase.Dispose();
			streamBase = null;
		}

		/// <summary>
		/// Posiciona el puntero al inicio del recurso de caracteres (Streem).
		/// </summary>
		private void JumpToBeginPosition() {
			// The reader buffers ahead, so its buffer must be dropped before seeking or the next
			// Read would return stale characters from the old position.
			reader.DiscardBufferedData();
			reader.BaseStream.Seek(0, SeekOrigin.Begin);
		}

		/// <summary>
		/// Obtiene una cadena a partir del ID de la cadena del recurso de caracteres.
		/// </summary>
		/// <param name="textID">ID de la cadena del recurso de caracteres.</param>
		/// <returns>Cadena encontrada, o "null" si no se encuentra.</returns>
		public string GetText(string textID) {
			StringBuilder builder = new StringBuilder();
			string line = string.Empty;
			// IDs are compared case-insensitively: both the requested ID and each "#" header are
			// upper-cased with the invariant culture.
			textID = textID.ToUpperInvariant();
			// Every lookup rescans the resource from the start, so the cost grows with the file
			// size and the instance must not be shared across threads.
			JumpToBeginPosition();
			int characterReaden;
			while ((characterReaden = reader.Read()) > -1) {
				// Only a "#" as the first character read at a line start marks a header; the rest
				// of that line, trimmed, is the ID. Other lines are consumed a character at a time
				// without effect.
				if (characterReaden == StartToken && reader.ReadLine().Trim().ToUpperInvariant() == textID) {
					// An empty line ends the body without the ";" terminator, and the search then
					// continues past it; a text with a blank line inside is therefore not returned
					// by this ID.
					while (!string.IsNullOrEmpty(line = reader.ReadLine())) {
						// The text ends at a line starting with ";", so a body line may not itself
						// begin with ";".
						if (line[0] == EndToken) {
							// Trim removes the final line break added by AppendLine as well as
							// surrounding whitespace.
							return builder.ToString().Trim();
						}
						builder.AppendLine(line);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Obtiene una cadena que pertenece a una clase del recurso de caracteres.
		/// Estas cadenas tienen la forma "NombreClase_TextoID".
		/// </summary>
		/// <param name="baseType">Instancia del objeto de la clase a la que pertenece el texto.</param>
		/// <param name="textID">ID de la cadena del recurso de caracteres (Sin "NombreClase_").</param>
		/// <returns>Cadena encontrada.</returns>
		public string GetText(object baseType, string textID) {
			// Uses the runtime type's short name, so a subclass instance looks up "Subclass_ID",
			// not the base class's texts.
			return GetText(baseType.GetType().Name + "_" + textID);
		}

		/// <summary>
		/// Obtiene una cadena que pertenece a una clase del recurso de caracteres.
		/// Estas cadenas tienen la forma "NombreClase_TextoID".
		/// </summary>
		/// <param name="className">Nombre de la clase a la que pertenece el texto.</param>
		/// <param name="textID">ID de la cadena del recurso de caracteres (Sin "NombreClase_").</param>
		/// <returns>Cadena encontrada.</returns>
		public string GetText(string className, string textID) {
			return GetText(className + "_" + textID);
		}

		/// <summary>
		/// Obtiene una cadena que pertenece a una clase del recurso de caracteres.
		/// Estas cadenas tienen la forma "NombreClase_TextoID".
		/// </summary>
		/// <param name="baseType">Tipo de la clase a la que pertenece el texto.</param>
		/// <param name="textID">ID de la cadena del recurso de caracteres (Sin "NombreClase_").</param>
		/// <returns>Cadena encontrada.</returns>
		public string GetText(System.Type baseType, string textID) {
			return GetText(baseType.Name + "_" + textID);
		}

		/// <summary>
		/// Obtiene una cadena del recurso de caracteres y le incorpora informacion para formatearla.
		/// </summary>
		/// <param name="textID">ID de la cadena del recurso de caracteres.</param>
		/// <param name="args">Elementos requeridos para formatear la cadena.</param>
		/// <returns>Cadena encontrada y formateada, o "null" si no se encuentra.</returns>
		public string GetTextFormatted(string textID, params object[] args) {
			StringBuilder builder = new StringBuilder();
			string line = string.Empty;
			textID = textID.ToUpperInvariant();
			JumpToBeginPosition();
			int characterReaden;
			while ((characterReaden = reader.Read()) > -1) {
				if (characterReaden == StartToken && reader.ReadLine().Trim().ToUpperInvariant() == textID) {
					while (!string.IsNullOrEmpty(line = reader.ReadLine())) {
						if (line[0] == EndToken) {
							// The found text is a composite format string; literal braces in it
							// must be doubled or string.Format throws.
							return string.Format(builder.ToString().Trim(), args);
						}
						builder.AppendLine(line);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Obtiene una cadena que pertenece a una clase del recurso de caracteres y le incorpora informacion para formatearla.
		/// Estas cadenas tienen la forma "NombreClase_TextoID".
		/// </summary>
		/// <param name="baseType">Instancia del objeto de la clase a la que pertenece el texto.</param>
		/// <param name="textID">ID de la cadena del recurso de caracteres (Sin "NombreClase_").</param>
		/// <param name="args">Elementos requeridos para formatear la cadena.</param>
		/// <returns>Cadena encontrada y formateada.</returns>
		public string GetTextFormatted(object baseType, string textID, params object[] args) {
			return GetTextFormatted(baseType.GetType().Name + "_" + textID, args);
		}

		/// <summary>
		/// Obtiene una cadena que pertenece a una clase del recurso de caracteres y le incorpora informacion para formatearla.
		/// Estas cadenas tienen la forma "NombreClase_TextoID".
		/// </summary>
		/// <param name="className">Nombre de la clase a la que pertenece el texto.</param>
		/// <param name="textID">ID de la cadena del recurso de caracteres (Sin "NombreClase_").</param>
		/// <param name="args">Elementos requeridos para formatear la cadena.</param>
		/// <returns>Cadena encontrada y formateada.</returns>
		public string GetTextFormatted(string className, string textID, params object[] args) {
			return GetTextFormatted(className + "_" + textID, args);
		}

		/// <summary>
		/// Obtiene una cadena que pertenece a una clase del recurso de caracteres y le incorpora informacion para formatearla.
		/// Estas cadenas tienen la forma "NombreClase_TextoID".
		/// </summary>
		/// <param name="baseType">Tipo de la clase a la que pertenece el texto.</param>
		/// <param name="textID">ID de la cadena del recurso de caracteres (Sin "NombreClase_").</param>
		/// <param name="args">Elementos requeridos para formatear la cadena.</param>
		/// <returns>Cadena encontrada y formateada.</returns>
		public string GetTextFormatted(System.Type baseType, string textID, params object[] args) {
			return GetTextFormatted(baseType.Name + "_" + textID, args);
		}
	}
}
