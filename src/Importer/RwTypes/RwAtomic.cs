/*
 * Parses an atomic chunk: its data chunk holds the frame and geometry indices, followed by 8 bytes
 * that are skipped.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwAtomic : RwBase
    {
        public int FrameNumber;
        public int GeometryNumber;

        public RwAtomic(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children, OnDataChunk);
        }

        private void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            FrameNumber    = reader.ReadInt32();
            GeometryNumber = reader.ReadInt32();
            reader.Advance(8);
        }
    }
}
