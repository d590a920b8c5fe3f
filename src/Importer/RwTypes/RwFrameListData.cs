/*
 * Reads one frame record from a binary reader: a 3×3 matrix of nine floats, an offset, a parent
 * frame index, then four skipped bytes.
 */
using Microsoft.DirectX;

namespace GtaToFps.Importer.RwTypes
{
    class RwFrameListData
    {
        public float[] Matrix;
        public Vector3 Offset;
        public int ParentFrameIdx;

        public RwFrameListData(Utils.FastBinaryReader reader)
        {
            Matrix = new float[9];
            for (int i = 0; i < 9; i++)
            {
                Matrix[i] = reader.ReadFloat32();
            }

            Vector3 orgOffset = reader.ReadVector3();

            Offset.X =  orgOffset.X;
            // The offset's Y and Z are swapped, while the matrix is kept as read.
            Offset.Y =  orgOffset.Z;
            Offset.Z =  orgOffset.Y;
            

            ParentFrameIdx = reader.ReadInt32();
            reader.Advance(4);
        }
    }
}
