/*
 * Builds RenderWare binary files in memory for importer tests. TestModel and TestTexture describe
 * the content, Dff and Txd turn it into a clump stream and a texture-dictionary stream, and
 * Archive packs named byte arrays into 2048-byte blocks with a separate directory. Every stream is
 * a tree of chunks: Chunk puts a type, length and version in front of a body, and Bytes runs a
 * writer callback over a memory stream to produce each body. Dff and Txd only nest these calls, so
 * the order of writes inside each callback is the order a reader meets them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GtaToFps.Tests.Helpers
{
    /// <summary>
    /// One model for a test DFF: positions (x, y, z per vertex, in file order), optional colours
    /// and uvs (and a second uv set), one index run per material, and the texture name of each
    /// material (null: none).
    /// </summary>
    public class TestModel
    {
        /// <summary>
        /// Three floats per vertex; Dff takes the vertex count as Length / 3, so the house's 12
        /// floats give 4 vertices.
        /// </summary>
        public float[] Positions;
        /// <summary>
        /// One int per vertex, written unchanged; null clears the colour flag and writes nothing.
        /// </summary>
        public int[] Colors;
        public float[] Uvs;
        /// <summary>
        /// When present, these are written straight after Uvs as one run.
        /// </summary>
        public float[] Uvs2;
        /// <summary>
        /// One inner array per material, numbered by its position. For a strip the indices go only
        /// into the mesh extension; otherwise they are also joined into the triangle list.
        /// </summary>
        public int[][] Indices;
        /// <summary>
        /// Its length sets the material count, while Indices.Length sets the mesh count; the models
        /// in GameFolder keep the two equal.
        /// </summary>
        public string[] Textures;
        public bool IsTriStrip;
        /// <summary>
        /// Written into every chunk header of the model; 0, 2048 and 3074 select the older geometry
        /// layout in Dff.
        /// </summary>
        public short Version = 3074;
    }

    /// <summary>
    /// One texture for a test TXD: bits per pixel 8 (palette then indices), 16 (packed data) or
    /// 32 (one uint per texel).
    /// </summary>
    public class TestTexture
    {
        public string Name;
        public int Width = 2;
        public int Height = 2;
        /// <summary>
        /// Stored only as a header byte; Data must already hold texels in that format, because Txd
        /// writes it unchanged.
        /// </summary>
        public int BitsPerPixel = 32;
        /// <summary>
        /// Written ahead of the texel data only when not null.
        /// </summary>
        public uint[] Palette;
        public byte[] Data;
    }

    /// <summary>
    /// Writes RenderWare binary streams in the layout that the importer's Rw types read.
    /// </summary>
    public static class RwFiles
    {
        /// <summary>
        /// Chunk type ids, each written as the first int of a chunk header.
        /// </summary>
        const int Data = 0x01, String = 0x02, Extension = 0x03, Texture = 0x06, Material = 0x07,
            MaterialList = 0x08, FrameList = 0x0E, Geometry = 0x0F, Clump = 0x10, Atomic = 0x14,
            TextureNative = 0x15, Texdict = 0x16, GeometryList = 0x1A, BinMesh = 0x50E;

        /// <summary>
        /// Joins the children into one body and writes a 12-byte header in front: type, body
        /// length, a short -1, then version. A 4-byte Data child gives a 16-byte chunk whose length
        /// field is 4; with no children the body is empty.
        /// </summary>
        public static byte[] Chunk(int type, short version, params byte[][] children)
        {
            byte[] body = children.SelectMany(c => c).ToArray();
            return Bytes(w =>
            {
                w.Write(type);
                w.Write(body.Length);
                w.Write((short)-1);
                w.Write(version);
                w.Write(body);
            });
        }

        /// <summary>
        /// The writer is flushed before ToArray so every written byte is in the stream when the
        /// array is taken.
        /// </summary>
        public static byte[] Bytes(Action<BinaryWriter> write)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                write(writer);
                writer.Flush();
                return stream.ToArray();
            }
        }

        public static byte[] Dff(TestModel model)
        {
            short v = model.Version;
            int vertexCount = model.Positions.Length / 3;
            // 0x1 marks a strip, 0x4 uvs, 0x8 colours and 0x80 a second uv set; 0x2 is always set.
            int flags = 0x2 | (model.IsTriStrip ? 0x1 : 0) | (model.Uvs != null ? 0x4 : 0) | (model.Colors != null ? 0x8 : 0) | (model.Uvs2 != null ? 0x80 : 0);
            // Versions 0, 2048 and 3074 get three extra zero ints after the counts; any other
            // version, such as 6147, skips them.
            bool old = v == 0 || v == 2048 || v == 3074;
            // A strip writes no triangle list, so its count is 0 and its faces come only from the
            // mesh extension. Otherwise all runs are joined, so glass's 12 indices give 4
            // triangles.
            int[] faces = model.IsTriStrip ? new int[0] : model.Indices.SelectMany(i => i).ToArray();

            byte[] geometryData = Bytes(w =>
            {
                w.Write((short)flags);
                w.Write((short)1);
                w.Write(faces.Length / 3);
                w.Write(vertexCount);
                w.Write(1);
                if (old)
                {
                    w.Write(0); w.Write(0); w.Write(0);
                }
                // Colours and uvs come before faces and positions; an absent array writes nothing.
                foreach (int color in model.Colors ?? new int[0]) w.Write(color);
                foreach (float uv in (model.Uvs ?? new float[0]).Concat(model.Uvs2 ?? new float[0])) w.Write(uv);
                for (int i = 0; i < faces.Length; i += 3)
                {
                    // Each triangle takes four shorts: the first two indices, a zero, then the
                    // third. Triangle 0, 2, 3 is written as 0, 2, 0, 3.
                    w.Write((short)faces[i]); w.Write((short)faces[i + 1]); w.Write((short)0); w.Write((short)faces[i + 2]);
                }
                w.Write(0f); w.Write(0f); w.Write(0f); w.Write(10f);
                w.Write(1);
                w.Write(0);
                // Positions come last, after four floats and two ints, in the order given.
                foreach (float p in model.Positions) w.Write(p);
            });

            List<byte[]> materials = new List<byte[]>();
            // The material list opens with a Data chunk holding the count and one -1 per material.
            materials.Add(Chunk(Data, v, Bytes(w =>
            {
                w.Write(model.Textures.Length);
                foreach (string unused in model.Textures) w.Write(-1);
            })));
            foreach (string texture in model.Textures)
            {
                byte[] materialData = Chunk(Data, v, Bytes(w =>
                {
                    w.Write(0); w.Write(-1); w.Write(0); w.Write(texture == null ? 0 : 1);
                    w.Write(1f); w.Write(1f); w.Write(1f);
                }));
                // A material whose texture is null is a bare Material chunk. Otherwise a Texture
                // chunk follows, holding a data chunk, the texture name and an empty second name.
                materials.Add(texture == null ? Chunk(Material, v, materialData) :
                    Chunk(Material, v, materialData, Chunk(Texture, v,
                        Chunk(Data, v, Bytes(w => w.Write(0x1106))), Name(texture, v), Name("", v))));
            }

            byte[] binMesh = Chunk(BinMesh, v, Bytes(w =>
            {
                w.Write(model.IsTriStrip ? 1 : 0);
                // The header is 1 for a strip (else 0), the run count and the total index count.
                // Each run then writes its length, its material number and its indices as ints, so
                // lodhouse writes 1, 1, 5, then 5, 0, 0, 1, 2, 3, 4.
                w.Write(model.Indices.Length);
                w.Write(model.Indices.Sum(i => i.Length));
                for (int m = 0; m < model.Indices.Length; m++)
                {
                    w.Write(model.Indices[m].Length);
                    w.Write(m);
                    foreach (int index in model.Indices[m]) w.Write(index);
                }
            }));

            byte[] frame = Bytes(w =>
            {
                w.Write(1);
                // Nine floats forming an identity matrix, then three zeros.
                foreach (float f in new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 }) w.Write(f);
                w.Write(-1);
                w.Write(0);
            });

            // The clump nests, in order, its data chunk, the frame list, a geometry list with one
            // geometry (data, materials, mesh extension) and one atomic. The clump data holds 1,
            // plus two zeros for any version other than 0 and 2048, so 3074 gets them even though
            // it counts as old above.
            return Chunk(Clump, v,
                Chunk(Data, v, Bytes(w => { w.Write(1); if (v != 0 && v != 2048) { w.Write(0); w.Write(0); } })),
                Chunk(FrameList, v, Chunk(Data, v, frame)),
                Chunk(GeometryList, v, Chunk(Data, v, Bytes(w => w.Write(1))),
                    Chunk(Geometry, v, Chunk(Data, v, geometryData),
                        Chunk(MaterialList, v, materials.ToArray()),
                        Chunk(Extension, v, binMesh))),
                Chunk(Atomic, v, Chunk(Data, v, Bytes(w => { w.Write(0); w.Write(0); w.Write(5); w.Write(0); }))));
        }

        public static byte[] Txd(params TestTexture[] textures)
        {
            // Every texture dictionary is written as version 3074, whatever version the models
            // use.
            const short v = 3074;
            List<byte[]> children = new List<byte[]>();
            children.Add(Chunk(Data, v, Bytes(w => w.Write(textures.Length))));
            foreach (TestTexture texture in textures)
            {
                children.Add(Chunk(TextureNative, v, Chunk(Data, v, Bytes(w =>
                {
                    // Fixed header values are written unchanged, then the name and an empty second
                    // name, each padded to 32 bytes; a name longer than 32 characters makes Fixed
                    // throw.
                    w.Write(8);
                    w.Write((short)0x1102);
                    w.Write((byte)0); w.Write((byte)0);
                    w.Write(Fixed(texture.Name, 32));
                    w.Write(Fixed("", 32));
                    w.Write(0x0500);
                    w.Write(1);
                    w.Write((short)texture.Width);
                    w.Write((short)texture.Height);
                    w.Write((byte)texture.BitsPerPixel);
                    w.Write((byte)1);
                    w.Write((byte)4);
                    // 1 only for 16 bits per pixel.
                    w.Write((byte)(texture.BitsPerPixel == 16 ? 1 : 0));
                    if (texture.Palette != null)
                    {
                        foreach (uint colour in texture.Palette) w.Write(colour);
                    }
                    // The data is prefixed with its byte length; GameFolder's 16-byte buffers fill
                    // a 2×2 texture at 4 bytes per texel.
                    w.Write(texture.Data.Length);
                    w.Write(texture.Data);
                }))));
            }
            return Chunk(Texdict, v, children.ToArray());
        }

        /// <summary>
        /// An archive's data and its directory entries (offset and size in 2048-byte blocks, then a
        /// 24-byte name), with the data starting at block firstBlock.
        /// </summary>
        public static void Archive(IDictionary<string, byte[]> files, int firstBlock, out byte[] img, out byte[] dir)
        {
            List<byte> data = new List<byte>();
            List<byte> entries = new List<byte>();
            foreach (KeyValuePair<string, byte[]> file in files)
            {
                // Rounds up to whole blocks: 3000 bytes give (3000 + 2047) / 2048 = 2. An empty
                // file gives 0 blocks and shares its offset with the next file.
                int blocks = (file.Value.Length + 2047) / 2048;
                // data.Count is always a multiple of 2048 because of the padding below, so this is
                // an exact block index; with firstBlock 1 the first file sits at block 1.
                int offset = firstBlock + data.Count / 2048;
                // Each entry is 32 bytes: offset, size in blocks, and the name padded to 24; a
                // longer name makes Fixed throw.
                entries.AddRange(Bytes(w => { w.Write(offset); w.Write(blocks); w.Write(Fixed(file.Key, 24)); }));
                data.AddRange(file.Value);
                data.AddRange(new byte[blocks * 2048 - file.Value.Length]);
            }
            img = data.ToArray();
            dir = entries.ToArray();
        }

        static byte[] Name(string text, short version)
        {
            // Pads to the next multiple of 4 with at least one zero byte: "wall" takes 8 bytes, ""
            // takes 4 and "window" 8.
            return Chunk(String, version, Fixed(text, (text.Length / 4 + 1) * 4));
        }

        static byte[] Fixed(string text, int length)
        {
            // Zero-filled, so shorter text ends in zeros; CopyTo throws when the ASCII bytes are
            // longer than length.
            byte[] result = new byte[length];
            Encoding.ASCII.GetBytes(text).CopyTo(result, 0);
            return result;
        }
    }
}
