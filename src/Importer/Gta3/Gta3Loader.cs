/*
 * Supplies one game's file locations, source lists and parsers through IGameLoader, with every
 * path rooted at GameInput.GameDir. Archive paths are fixed under models/, and the IDE and IPL
 * lists come from the dat file through DatMngr. Text lines go to IdeParser and IplParser, and
 * binary resources go to the DffParser and TxdParser this class creates.
 */
using System.IO;
using Microsoft.DirectX;
using GtaToFps.Settings;
using GtaToFps.Utils;
using GtaToFps.Data;

namespace GtaToFps.Importer.Gta3
{
	public class Gta3Loader : IGameLoader
	{
		public Gta3Loader(GameInput gameInput)
		{
			_gameInput = gameInput;
		}

		public string DirFilename { get { return _gameInput.GameDir + "/models/gta3.dir"; } }
		
		/// <summary>
		/// Entries are fixed 32-byte records, so a 64000-byte directory holds 2000 entries. Integer
		/// division drops any trailing partial record.
		/// </summary>
		public int DirGetEntryCount(BinaryReader reader)
		{
			int length = (int)reader.BaseStream.Length;
			const int entrySize = 32;
			return length / entrySize;
		}
		
		public string DirMainDataFilename { get { return _gameInput.GameDir + "/models/gta3.img"; } }
		
		/// <summary>
		/// Adds one entry for generic.txd whose ParentFilename is its own file in the models
		/// folder, with Offset and Length both zero.
		/// </summary>
		public Resource[] DirGetForcedEntries()
		{
			Resource[] forced = new Resource[1];
			forced[0] = new Resource();
			forced[0].Filename = "generic.txd";
			forced[0].Offset = 0;
			forced[0].Length = 0;
			forced[0].ParentFilename = _gameInput.GameDir + "/models/generic.txd";
			return forced;
		}
		
		/// <summary>
		/// The fixed gta3.ide path comes first, followed by the path from each dat-file line that
		/// starts with "ide".
		/// </summary>
		public string[] IdeListSourceFilenames()
		{
			DatMngr datMngr = new DatMngr(_gameInput.DatFile);
			string[] matchIdeBinds = {"data\\maps\\gta3.ide"};
			string[] allIncIdeBinds = datMngr.AppendEntries("ide", matchIdeBinds);
			return allIncIdeBinds;
		}
		
		public string IdeGetFullFilename(string filename)
		{
			return _gameInput.GameDir + filename;
		}
		
		public IdeData IdeCreateObject(string text, string sourceFilename)
		{
			return IdeParser.CreateObject(text, sourceFilename);
		}
		
		public IdeData IdeCreateTimedObject(string text, string sourceFilename)
		{
			return IdeParser.CreateTimedObject(text, sourceFilename);
		}
		
		public float IdeMediumLodMinDistance { get { return 100.0f; } }

		/// <summary>
		/// Unlike the IDE list, nothing is seeded here, so only paths taken from the dat file are
		/// returned.
		/// </summary>
		public string[] IplListSourceFilenames()
		{
			DatMngr datMngr = new DatMngr(_gameInput.DatFile);
			string[] matchIplBinds = new string[0];
			string[] allIncIplBinds = datMngr.AppendEntries("ipl", matchIplBinds);
			return allIncIplBinds;
		}
		
		/// <summary>
		/// GameDir already ends in '/', so the dat-relative filename is appended directly.
		/// </summary>
		public string IplGetFullFilename(string filename)
		{
			return _gameInput.GameDir + filename;
		}
		
		public IplData IplCreateInstance(string text)
		{
			return IplParser.CreateInstance(text);
		}

		public IResourceParser DffCreateParser() { return new DffParser(); }
		
		public IResourceParser TxdCreateParser() { return new TxdParser(); }

		private GameInput _gameInput;
	}
}
