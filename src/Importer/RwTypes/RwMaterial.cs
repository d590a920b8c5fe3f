/*
 * Reads a material's data chunk and keeps only the colour and the texture count. The flags, an
 * unused word and 12 bytes of lighting values are skipped so that the reader moves past every
 * field.
 */
using System.Drawing;
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwMaterial : RwBase
    {
        Color Color;
        int TextureCount;

        public RwMaterial(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
        }

        void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            reader.Advance(4);   //flags;													
            Color = reader.ReadColor();
            reader.Advance(4);   //unused;
            TextureCount = reader.ReadInt32();
            reader.Advance(12);   //ambient, specular, diffuse;									
        }
    }
}
