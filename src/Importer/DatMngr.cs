/*
 * Reads a text list file and collects the second space-separated word of each line that begins
 * with a given prefix, ignoring case. AppendEntries returns the caller's entries followed by those
 * matches, with every result passed through Neaten.Filename.
 */
using System;
using System.Collections;
using System.IO;
using GtaToFps.Utils;

namespace GtaToFps.Importer
{
	/// <summary>
	/// Summary description for DatMngr.
	/// </summary>
	class DatMngr
	{
		public DatMngr(string filename)
		{
			_filename = filename;
		}

		public string[] AppendEntries(string match, string[] existingEntries)
		{
			match = match.ToLower();
			ArrayList matchingFilenames = new ArrayList();
			try
			{
				using (TextReader reader = File.OpenText(_filename))
				{
					while (true)
					{
						string line = reader.ReadLine();
						if (line == null)
						{
							break;
						}
						line = line.ToLower();
						if (line.StartsWith(match))
						{
							// With match "ide", the line "IDE DATA\MAPS\X.IDE" is lowered to "ide
							// data\maps\x.ide" and yields "data\maps\x.ide".
							string[] splitLine = line.Split(_splitAt);
							matchingFilenames.Add(splitLine[1]);
						}
					}
				}
				string[] allEntries = new string[existingEntries.Length + matchingFilenames.Count];
				existingEntries.CopyTo(allEntries, 0);
				for (int i = 0; i < matchingFilenames.Count; i++)
				{
					allEntries[existingEntries.Length + i] = (string)matchingFilenames[i];
				}
				for (int i = 0; i < allEntries.Length; i++)
				{
					allEntries[i] = Neaten.Filename(allEntries[i]);
				}
				return allEntries;
			}
			catch
			{
				// Any exception is written to the "datmngr" channel and then rethrown unchanged.
				LogMngr.Get.WriteLine("datmngr", "could not open file: " + _filename);
				throw;
			}
		}

		private static char[] _splitAt = {' '};
		string _filename;
	}
}
