using GtaToFps.Utils;
using Microsoft.DirectX;

namespace GtaToFps.Importer.RwTypes
{
    /// <summary>
    /// Reads one frame record in order: nine floats into a flat matrix, then an offset vector with
    /// its Y and Z swapped, then a parent frame index, then 4 skipped bytes.
    /// </summary>
    class RwFrame
    {
        public float[] Matrix;
        
        public Vector3 Offset;
        public int ParentFrameIdx;

        public RwFrame(FastBinaryReader reader)
        {
            Matrix = new float[9];
            for (int i = 0; i < 9; i++) // handled literally
            {
                Matrix[i] = reader.ReadFloat32();
            }
            
            Vector3 vector = reader.ReadVector3();
            // Y and Z trade places, so a stored (1, 2, 3) becomes Offset (1, 3, 2).
            Offset.X = vector.X;
            Offset.Y = vector.Z;
            Offset.Z = vector.Y;

            ParentFrameIdx = reader.ReadInt32();
            // Skips the 4 bytes after the parent index so the reader lands on the next frame
            // record.
            reader.Advance(4);
        }
    }
}
