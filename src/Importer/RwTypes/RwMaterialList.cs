/*
 * Parses a material list chunk. It keeps only the count from its data chunk while RecurseChildren
 * collects the child chunks.
 */
using GtaToFps.Utils;
using GtaToFps.Data.Model;

namespace GtaToFps.Importer.RwTypes
{
    class RwMaterialList : RwBase
    {
        public int MaterialCount;

        public RwMaterialList(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, this.Children, new RwHeader.DataHandler(this.OnDataChunk));
        }

        private void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            MaterialCount = reader.ReadInt32();
            // Each entry after the count is 4 bytes and is skipped, so 3 materials skip 12 bytes.
            reader.Advance(MaterialCount*4);
        }
    }
}
