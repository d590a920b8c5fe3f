/*
 * Reads a string section whose length is the whole section size taken from its header.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwString
    {
        public string Text;

        public RwString(FastBinaryReader reader, RwHeader header)
        {
            Text = reader.ReadString(header.SectionSize);
        }
    };
}
