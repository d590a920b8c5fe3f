/*
 * Reads one split of a bin-mesh section in file order: an index count, a material index, then that
 * many 32-bit indices.
 */
using GtaToFps.Importer.RwTypes;
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwPlugins
{
    class RwBinMeshData
    {
        public int MaterialIdx;
        public int[] Indices;

        public RwBinMeshData(FastBinaryReader reader, RwHeader header)
        {
            Indices = new int[reader.ReadInt32()];
            MaterialIdx = reader.ReadInt32();
            for (int i = 0; i < Indices.Length; i++)
            {
                Indices[i] = reader.ReadInt32();
            }
        }
    }
}
