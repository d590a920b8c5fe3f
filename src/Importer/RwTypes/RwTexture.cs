/*
 * Reads a RenderWare texture chunk: child chunks are collected into Children, and the data chunk
 * yields a 16-bit filter-mode value followed by two skipped bytes.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
	class RwTexture : RwBase
	{
        short FilterModeFlags;

        public RwTexture(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
        }

        void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            FilterModeFlags = reader.ReadInt16();
            reader.Advance(2);
        }
    }
}
