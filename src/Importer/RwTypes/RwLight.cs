/*
 * Parses a light chunk through RecurseChildren and skips its 24-byte data chunk, so no light
 * values are kept.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwLight : RwBase
    {
        public RwLight(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, this.Children, new RwHeader.DataHandler(this.OnDataChunk));
        }

        private void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            // skip the light data
            reader.Advance(24);
        }
    }
}
