/*
 * Reads a geometry list section. Its own data chunk holds only the geometry count, and the rest is
 * left to the header's recursion, which is given Children.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwGeometryList : RwBase
    {
        int GeometryCount;

        public RwGeometryList(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
        }

        void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            GeometryCount = reader.ReadInt32();
        }
    }
}
