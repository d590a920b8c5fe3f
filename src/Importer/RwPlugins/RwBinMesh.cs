/*
 * Reads a bin-mesh plugin chunk. It skips 4 bytes, reads the mesh count, then parses that many
 * RwBinMeshData children.
 */
using GtaToFps.Utils;
using GtaToFps.Importer.RwTypes;

namespace GtaToFps.Importer.RwPlugins
{
    class RwBinMesh : RwBase
    {
        public int DataCount;

        public RwBinMesh(FastBinaryReader reader, RwHeader header)
        {
            reader.Advance(4);
            DataCount = reader.ReadInt32();
            // The integer after the count is read only to move past it.
            reader.ReadInt32();

            for (int i=0; i<DataCount; i++)
            {
                RwBinMeshData data = new RwBinMeshData(reader, header);
                Children.Add(data);
            }
        }
    }
}
