/*
 * Describes where Gta San Andreas data lives under the configured game folder and which parsers
 * read it, for the generic game importer. Both the directory and the main data come from
 * models/gta3.img. The IDE and IPL lists are relative map names that the Get…FullFilename methods
 * turn into paths under data/maps. Parsing of IDE and IPL text lines is handed to IdeParser and
 * IplParser, while models and texture dictionaries reuse the Gta 3 parsers.
 */
using System.IO;
using GtaToFps.Settings;
using GtaToFps.Data;

namespace GtaToFps.Importer.GtaSanAndreas
{
    public class GtaSanAndreasLoader : IGameLoader
    {
        private GameInput _gameInput;

        public GtaSanAndreasLoader(GameInput gameInput)
        {
            _gameInput = gameInput;
        }

        // Dir:
        public string DirFilename
        {
            get
            {
                // Same file as DirMainDataFilename: the entry table and the data are read from one
                // archive.
                return _gameInput.GameDir + "/models/gta3.img";
            }
        }

        /// <summary>
        /// Reads two 32-bit integers, discards the first and returns the second, leaving the reader
        /// 8 bytes further on, at the first entry.
        /// </summary>
        public int DirGetEntryCount(BinaryReader reader)
        {
            int header = reader.ReadInt32();
            int entryCount = reader.ReadInt32();
            
            return entryCount;
        }

        public string DirMainDataFilename
        {
            get
            {
                return _gameInput.GameDir + "/models/gta3.img";
            }
        }

        /// <summary>
        /// No extra entries are added beyond those read from the archive.
        /// </summary>
        public Resource[] DirGetForcedEntries()
        {
            return new Resource[] { };
        }

        // Ide:
        public string[] IdeListSourceFilenames()
        {
            // Backslash paths relative to data/maps, without extension. IdeGetFullFilename turns
            // "LA\\LAn" into GameDir + "/data/maps/LA\\LAn.ide".
            return new string[]
            {
                "generic\\vegepart",
                "generic\\barriers",
                "generic\\dynamic",
                "generic\\dynamic2",
                "generic\\multiobj",
                "generic\\procobj",
                "LA\\LAn",
                "LA\\LAn2",
                "LA\\LAs",
                "LA\\LAs2",
                "LA\\LAe",
                "LA\\LAe2",
                "LA\\LAw2",
                "LA\\LAw",
                "LA\\LAwn",
                "LA\\LAhills",
                "LA\\LAxref",
                "SF\\SFn",
                "SF\\SFs",
                "SF\\SFse",
                "SF\\SFe",
                "SF\\SFw",
                "SF\\SFxref",
                "vegas\\vegasN",
                "vegas\\vegasS",
                "vegas\\vegasE",
                "vegas\\vegasW",
                "vegas\\vegaxref",
                "country\\countryN",
                "country\\countN2",
                "country\\countryS",
                "country\\countryE",
                "country\\countryW",
                "country\\counxref",
                "leveldes\\levelmap",
                "leveldes\\levelxre",
                "interior\\savehous",
                "interior\\stadint",
                "leveldes\\seabed",
            };
        }

        public string IdeGetFullFilename(string filename)
        {
            return _gameInput.GameDir + "/data/maps/" + filename + ".ide";
        }

        public IdeData IdeCreateObject(string text, string sourceFilename)
        {
            return IdeParser.CreateObject(text, sourceFilename);
        }

        public IdeData IdeCreateTimedObject(string text, string sourceFilename)
        {
            return IdeParser.CreateTimedObject(text, sourceFilename);
        }

        /// <summary>
        /// Zero, so no minimum distance is imposed for medium LOD objects in this game.
        /// </summary>
        public float IdeMediumLodMinDistance
        {
            get
            {
                return 0;
            }
        }

        // Ipl:
        public string[] IplListSourceFilenames()
        {
            // A smaller set than the IDE list: the xref, generic, leveldes and interior names have
            // no IPL here.
            return new string[]
            {
                "LA\\LAn",
                "LA\\LAn2",
                "LA\\LAs",
                "LA\\LAs2",
                "LA\\LAe",
                "LA\\LAe2",
                "LA\\LAw",
                "LA\\LAwn",
                "LA\\LAw2",
                "LA\\LAhills",
                "SF\\SFn",
                "SF\\SFs",
                "SF\\SFse",
                "SF\\SFe",
                "SF\\SFw",
                "vegas\\vegasN",
                "vegas\\vegasS",
                "vegas\\vegasE",
                "vegas\\vegasW",
                "country\\countryN",
                "country\\countN2",
                "country\\countrys",
                "country\\countryE",
                "country\\countryW",
            };
        }

        public string IplGetFullFilename(string filename)
        {
            return _gameInput.GameDir + "/data/maps/" + filename + ".ipl";
        }

        public IplData IplCreateInstance(string text)
        {
            return IplParser.CreateInstance(text);
        }

        // DFF:
        public IResourceParser DffCreateParser()
        {
            // Reuses the Gta 3 parser classes for DFF models and, below, for TXD dictionaries.
            return new Gta3.DffParser();
        }

        // TXD:
        public IResourceParser TxdCreateParser()
        {
            return new Gta3.TxdParser();
        }
    }
}
