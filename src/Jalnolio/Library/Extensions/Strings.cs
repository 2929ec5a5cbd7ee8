using System;
using System.Collections.Generic;

namespace Jalnolio.Library.Extensions {

	/// <summary>
	/// Extensions para la clase "string" de .Net Framework.
	/// </summary>
	public static class Strings {

		/// <summary>
		/// Reemplaza una serie de ocurrencias sobre una cadena.
		/// </summary>
		/// <param name="input">Texto de entrada sobre el que realizar los reemplazos.</param>
		/// <param name="collection">Diccionario de conjuntos ocurrencia-valor a reemplazar.</param>
		/// <returns>Texto de entrada con los reemplazos.</returns>
		public static string Replacement(this string input, Dictionary<string, string> collection) {
			if (collection == null) {
				throw new ArgumentNullException("collection", "Collection is null.");
			}
			// Replacements apply in dictionary enumeration order, and later pairs also see text
			// produced by earlier ones.
			foreach (KeyValuePair<string, string> pair in collection) {
				input = input.Replace(pair.Key, pair.Value);
			}
			return input;
		}

		/// <summary>
		/// Inserta una cadena al final de una serie de fragmentos de la cadena de entrada.
		/// </summary>
		/// <param name="input">Texto de entrada sobre el que realizar la inserción.</param>
		/// <param name="chunklen">Tamaño de cada uno de los fragmentos.</param>
		/// <param name="insertion">Cadena a insertar al final de cada fragmento.</param>
		/// <returns>Cadena de entrada con las inserciones realizadas.</returns>
		/// <example>
		/// Esta es una cadena cualquiera para probar el método de US-ASCII que limita
		/// las líneas de una cadena de texto en un tamaño necesario y las separa
		/// con el correspondiente salto de línea.
		/// </example>
		public static string ChunkInsert(this string input, byte chunklen = 76, string insertion = "\r\n") {
			if (chunklen < 1) {
				throw new ArgumentException("chunklen must be greather than 0.", "chunklen");
			}
			if (string.IsNullOrEmpty(insertion)) {
				throw new ArgumentException("insertion is empty.", "insertion");
			}
			// Example: length 10, chunklen 4 gives 2 inserts after characters 4 and 8; length 8
			// gives only 1, none at the end.
			int times = input.Length / chunklen;
			// Si la división del tamaño de la cadena entre el tamaño del fragmento
			// da un resto de cero, "times" se canfgura un vez menos para evitar
			// la inserción de una cadena al final de toda la cadena.
			if (input.Length % chunklen == 0) {
				times--;
			}
			// La variable "times" comienza en uno, porque en caso contrario
			// se añadiría un retorno de carro al principio de la cadena.
			for (int t = 1; t <= times; t++) {
				// Each earlier insertion shifts later positions by insertion.Length, hence the (t
				// - 1) offset.
				input = input.Insert((chunklen * t) + ((t - 1) * insertion.Length), insertion);
			}
			return input;
		}
	}
}
