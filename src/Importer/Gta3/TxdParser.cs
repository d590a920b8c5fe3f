/*
 * Reads a texture dictionary from inside the archive named by the resource's ParentFilename,
 * starting at its Offset. It parses the RenderWare header and texture dictionary there, then
 * copies each native texture's name, alpha name, size, pixels, DXT format and bit depth into a
 * Texdict.ParsedData array.
 */
using System.Drawing.Imaging;
using System.IO;

using GtaToFps.Data;
using GtaToFps.Importer.RwTypes;
using GtaToFps.Utils;
using Texdict = GtaToFps.Data.Texdict;

namespace GtaToFps.Importer.Gta3
{
    class TxdParser : IResourceParser
    {
        public object ParseResourceData(Resource input)
        {
            string filename = input.ParentFilename;

            using (FastBinaryReader reader = new FastBinaryReader(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Offset is a byte position; Dirs stores block numbers multiplied by 2048, so
                // block 3 gives 6144.
                reader.Advance(input.Offset);

                RwHeader rwHeader = new RwHeader(reader);

                RwTexdict rwTexdict = new RwTexdict(reader, rwHeader);

                Texdict.ParsedData[] data = this.ConvertToTexdict(rwTexdict);

                // The array is returned as object, so callers must cast it back to
                // Texdict.ParsedData[].
                return data;
            }
        }

        
        private Texdict.ParsedData[] ConvertToTexdict(RwTexdict texdict)
        {
            Texdict.ParsedData[] data = new Texdict.ParsedData[texdict.TextureCount];

            for (int i=0; i<texdict.TextureCount; i++)
            {
                // Picks the i-th child of type RwTextureNative, one for each of the TextureCount
                // slots.
                RwTextureNative native = (RwTextureNative)texdict.GetChild(typeof(RwTextureNative), i);
                
                data[i] = new Texdict.ParsedData();
                data[i].TextureName = native.TextureName;
                data[i].AlphaName = native.AlphaName;
                data[i].Width = native.Width;
                data[i].Height = native.Height;
                data[i].Pixels = native.Pixels;
                data[i].DxtFormat = native.DxtFormat;
                data[i].BitsPerPixel = native.BitsPerPixel;
            }

            return data;
        }
    }
}
