// Stand-in for the .NET Framework's System.Management (WMI), which Mono does not implement.
// ManagementObjectSearcher understands one query form, SELECT * FROM Win32_CDROMDrive with an
// optional WHERE Drive='X:', and answers it from the simulated drives in $EJECTY_DRIVES (one
// folder per drive letter in upper case, as stubs/win32/drives.h describes), read at each Get
// in letter order. Drive and Id are the letter with its colon; MediaLoaded is true when the
// folder holds a "label" file and the "tray" file does not say "open"; VolumeName is the
// label's first line while loaded; any other property is the first line of a file of that name
// in the drive folder, else null. Any other query finds nothing.

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
	/// <summary>
	/// Runs a WMI query and gives the objects it finds.
	/// </summary>
	public class ManagementObjectSearcher : Component
	{
		private static readonly Regex			cdromQuery	= new Regex(@"^\s*SELECT\s+\*\s+FROM\s+Win32_CDROMDrive(\s+WHERE\s+Drive\s*=\s*'([^'\\]*)')?\s*$", RegexOptions.IgnoreCase);

		/// <summary>
		/// Makes a searcher with no query yet.
		/// </summary>
		public ManagementObjectSearcher()
		{
		}

		/// <summary>
		/// The query that Get runs.
		/// </summary>
		public ObjectQuery Query { get; set; }

		/// <summary>
		/// Runs the query.
		/// </summary>
		/// <returns>The drives found, in letter order; empty for any other query.</returns>
		public ManagementObjectCollection Get()
		{
			List<ManagementBaseObject>	drives		= new List<ManagementBaseObject>();
			Match						match		= cdromQuery.Match(Query != null && Query.QueryString != null ? Query.QueryString : string.Empty);
			string						root		= Environment.GetEnvironmentVariable("EJECTY_DRIVES");

			if(match.Success && !string.IsNullOrEmpty(root))
			{
				for(char letter = 'A'; letter <= 'Z'; letter++)
				{
					string	folder	= Path.Combine(root, letter.ToString());

					if(Directory.Exists(folder) && (!match.Groups[2].Success || string.Equals(match.Groups[2].Value, letter + ":", StringComparison.OrdinalIgnoreCase)))
					{
						drives.Add(new ManagementBaseObject(ReadDrive(folder, letter)));
					}
				}
			}

			return new ManagementObjectCollection(drives);
		}

		private static Dictionary<string, object> ReadDrive(string folder, char letter)
		{
			// WMI property names ignore case.
			Dictionary<string, object>	properties	= new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

			foreach(string file in Directory.GetFiles(folder))
			{
				properties[Path.GetFileName(file)]	= FirstLine(file);
			}

			string						label		= FirstLine(Path.Combine(folder, "label"));
			bool						loaded		= label != null && (FirstLine(Path.Combine(folder, "tray")) ?? string.Empty).Trim() != "open";

			properties["Drive"]					= letter + ":";
			properties["Id"]					= letter + ":";
			properties["MediaLoaded"]			= loaded;
			properties["VolumeName"]			= loaded ? label : null;
			return properties;
		}

		/// <summary>
		/// The first line of a file without its line end, empty for an empty file, null when
		/// there is no such file.
		/// </summary>
		private static string FirstLine(string path)
		{
			if(!File.Exists(path))
			{
				return null;
			}

			using(StreamReader reader = new StreamReader(path))
			{
				return reader.ReadLine() ?? string.Empty;
			}
		}
	}
}
