/*
 * Parses a clump chunk and takes the object count from its data chunks. The data layout depends on
 * VersionNumber. Any version not listed reads nothing, which leaves ObjectCount at 0 and Children
 * empty.
 */
using Microsoft.DirectX;

using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwClump : RwBase
    {
        private int _objectCount;

        public int ObjectCount { get { return _objectCount; } }

        public RwClump(FastBinaryReader reader, RwHeader header)
        {
            // Versions 0 and 2048 have a single 4-byte data chunk. The other listed versions pass
            // through dataIdx to tell the first data chunk from later ones.
            switch(header.VersionNumber)
            {
                case 0:
                case 2048:
                    header.RecurseChildren(reader, Children, OnDataChunk_0_2048);
                    break;
                case 3074:
                case 4099:
                case 6147:
                    header.RecurseChildren(reader, Children, OnDataChunk_3074_4099_6147);
                    break;
            }
        }

        // Data consists of 4 bytes (index)
        private void OnDataChunk_0_2048(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            _objectCount = reader.ReadInt32();
        }

        // Data consists of: 
        // 0: 4 bytes (index) followed by 8 bytes (empty)
        // others: 4 bytes (empty)
        private void OnDataChunk_3074_4099_6147(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            // dataIdx counts only the data chunks of this clump, starting at 0, so only the first
            // one sets _objectCount.
            switch(dataIdx)
            {
                case 0:
                    _objectCount = reader.ReadInt32();
                    reader.Advance(8);
                    break;
                default: 
                    reader.Advance(4);
                    break;
            }
        }
    }
}
