/*
 * Supplies the Vice City details of the game-loading interface. These are where the archive
 * directory and data file live, how many directory entries there are, which file is loaded from
 * outside the archive, and which parsers handle IDE, IPL, DFF and TXD data. Every path is built by
 * plain string concatenation onto the game directory from the settings input. The IDE and IPL file
 * lists are both read from the game's gta_vc.dat. Parsing of each text line is handed to static
 * parser methods.
 */
using System.IO;
using GtaToFps.Data;
using GtaToFps.Importer.Gta3;
using GtaToFps.Settings;

namespace GtaToFps.Importer.GtaViceCity
{
    public class GtaViceCityLoader : IGameLoader
    {
        GameInput _gameInput;

        public GtaViceCityLoader(GameInput gameInput)
        {
            _gameInput = gameInput;
        }

        public string DirFilename
        {
            get
            {
                return _gameInput.GameDir + "models/gta3.dir";
            }
        }
        /// <summary>
        /// Each directory entry takes 32 bytes, so the count is the stream length divided by 32.
        /// For example, a 6,400-byte file gives 200 entries, and integer division drops any partial
        /// entry at the end.
        /// </summary>
        public int DirGetEntryCount(BinaryReader reader)
        {
            int fileSize = (int)reader.BaseStream.Length;
            int entrySize = 32;
            return fileSize / entrySize;
        }

        public string DirMainDataFilename
        {
            get
            {
                return _gameInput.GameDir + "/models/gta3.img";
            }
        }

        /// <summary>
        /// Returns a single entry that is loaded from its own file rather than from the archive:
        /// generic.txd, with offset and length left at zero.
        /// </summary>
        public Resource[] DirGetForcedEntries()
        {
            Resource[] entries = new Resource[1];
            entries[0] = new Resource();
            entries[0].Filename = "generic.txd";
            entries[0].Offset = 0;
            entries[0].Length = 0;
            entries[0].ParentFilename = _gameInput.GameDir + "/models/generic.txd";
            return entries;
        }

        public string[] IdeListSourceFilenames()
        {
            DatMngr datMngr = new DatMngr(_gameInput.GameDir + "/data/gta_vc.dat");
            // AppendEntries is given an empty array and its result is kept, so the list holds only
            // what it adds for the "ide" key.
            string[] filenames = new string[0];
            filenames = datMngr.AppendEntries("ide", filenames);
            return filenames;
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

        public float IdeMediumLodMinDistance
        {
            get
            {
                // This game applies no minimum distance to medium-detail models.
                return 0.0f;
            }
        }

        public string[] IplListSourceFilenames()
        {
            DatMngr datMngr = new DatMngr(_gameInput.GameDir + "/data/gta_vc.dat");
            string[] filenames = new string[0];
            filenames = datMngr.AppendEntries("ipl", filenames);
            return filenames;
        }

        public string IplGetFullFilename(string filename)
        {
            return _gameInput.GameDir + filename;
        }

        public IplData IplCreateInstance(string text)
        {
            return IplParser.CreateInstance(text);
        }

        public IResourceParser DffCreateParser()
        {
            return new DffParser();
        }

        public IResourceParser TxdCreateParser()
        {
            return new TxdParser();
        }
    }
}
