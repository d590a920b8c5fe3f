/*
 * Fields of one parsed IDE entry, filled by the game-specific parsers. _splitAt gives them comma
 * and space as separators.
 */
using System;
using GtaToFps.Data;

namespace GtaToFps.Importer
{
    public class IdeData
    {
        public enum Flags
        {
            HasAlpha = 0x04,
        }

        public int        Id;
        public string     DffName;
        public string     TexdictName;
        public float[]    DrawDistances;
        public int        RenderFlags;
        public Scenery.Lod Lod;
        public string     SourceFilename;

        protected static char[] _splitAt = new char[] {',', ' '};
    }
}
