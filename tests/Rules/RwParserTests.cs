/*
 * Checks DffParser and TxdParser on byte files that RwFiles builds. Parse packs a 100-byte filler
 * and the file under test into an img in a temp file and parses a Resource that points at offset
 * 2048. Dff expects exactly one atomic and returns it; the tests vary the optional arrays of a
 * TestModel and check the vertex format, the vertex array type and the materials that come back.
 */
using System.Collections.Generic;
using System.IO;
using GtaToFps.Data;
using GtaToFps.Data.Model;
using GtaToFps.Importer.Gta3;
using GtaToFps.Tests.Helpers;
using Microsoft.DirectX.Direct3D;
using Xunit;
using TexdictData = GtaToFps.Data.Texdict.ParsedData;

namespace GtaToFps.Tests.Rules
{
    /// <summary>
    /// DffParser and TxdParser reading a file out of an img at its directory offset, as the
    /// resource manager hands it to them.
    /// </summary>
    public class RwParserTests
    {
        private static object Parse(IResourceParser parser, byte[] file)
        {
            // The temp file is deleted in finally, even when parsing throws.
            string img = Path.GetTempFileName();
            try
            {
                byte[] data, dir;
                // The filler goes in first, so the file under test sits past it at offset 2048,
                // the offset the Resource names; the dir output is not used.
                RwFiles.Archive(new Dictionary<string, byte[]> { { "before.dff", new byte[100] }, { "file", file } }, 0, out data, out dir);
                File.WriteAllBytes(img, data);
                return parser.ParseResourceData(new Resource { ParentFilename = img, Offset = 2048 });
            }
            finally
            {
                File.Delete(img);
            }
        }

        private static ParsedData Dff(TestModel model)
        {
            ParsedData[] atomics = (ParsedData[])Parse(new DffParser(), RwFiles.Dff(model));
            Assert.Single(atomics);
            return atomics[0];
        }

        /// <summary>
        /// Three vertices given as x, y, z triples: (1, 2, 3), (4, 5, 6) and (7, 8, 9).
        /// </summary>
        private static readonly float[] Triangle = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        /// <summary>
        /// A single material whose index list is the triangle 0, 1, 2.
        /// </summary>
        private static readonly int[][] OneTriangle = { new[] { 0, 1, 2 } };

        [Fact]
        public void DffVertexLayoutsFollowTheOptionalArrays()
        {
            // Positions alone give VertexFormats.Position and PositionOnly vertices; a null
            // texture name stays null.
            ParsedData positions = Dff(new TestModel { Positions = Triangle, Indices = OneTriangle, Textures = new string[] { null } });
            Assert.Equal(VertexFormats.Position, positions.VertexFormat);
            CustomVertex.PositionOnly[] only = (CustomVertex.PositionOnly[])positions.Vertices;
            // Y and Z are swapped as the vertices are read.
            Assert.Equal(new[] { 4f, 6f, 5f }, new[] { only[1].X, only[1].Y, only[1].Z });
            Assert.Null(positions.Materials[0].TextureName);
            Assert.Equal(1, positions.Materials[0].TriangleCount);

            // Adding colours adds Diffuse, and colour 0 comes out as 0xFF808080; texture names are
            // lowered, so Wall becomes wall.
            ParsedData colored = Dff(new TestModel { Positions = Triangle, Colors = new[] { 0, 0, 0 }, Indices = OneTriangle, Textures = new[] { "Wall" } });
            Assert.Equal(VertexFormats.Position | VertexFormats.Diffuse, colored.VertexFormat);
            Assert.Equal(unchecked((int)0xFF808080), ((CustomVertex.PositionColored[])colored.Vertices)[2].Color);
            Assert.Equal("wall", colored.Materials[0].TextureName);

            // The second uv pair is written as (0.25, 0.75), so vertex 1 gets Tu 0.75 and Tv 0.25.
            ParsedData textured = Dff(new TestModel { Positions = Triangle, Uvs = new float[] { 0, 0, 0.25f, 0.75f, 0, 0 }, Indices = OneTriangle, Textures = new[] { "wall" } });
            Assert.Equal(VertexFormats.Position | VertexFormats.Texture1, textured.VertexFormat);
            CustomVertex.PositionTextured uv = ((CustomVertex.PositionTextured[])textured.Vertices)[1];
            // Version 3074 keeps each pair v first.
            Assert.Equal(new[] { 0.75f, 0.25f, 7f }, new[] { uv.Tu, uv.Tv, ((CustomVertex.PositionTextured[])textured.Vertices)[2].X });

            // Colours and uvs together give PositionColoredTextured. The two index lists give two
            // materials over the same three vertices, and the second keeps its own order 2, 1, 0.
            ParsedData both = Dff(new TestModel { Positions = Triangle, Colors = new[] { -1, -1, -1 }, Uvs = new float[6],
                Indices = new[] { new[] { 0, 1, 2 }, new[] { 2, 1, 0 } }, Textures = new[] { "a", "b" } });
            Assert.Equal(VertexFormats.Position | VertexFormats.Diffuse | VertexFormats.Texture1, both.VertexFormat);
            Assert.Equal(3, ((CustomVertex.PositionColoredTextured[])both.Vertices).Length);
            Assert.Equal(new[] { "a", "b" }, new[] { both.Materials[0].TextureName, both.Materials[1].TextureName });
            Assert.Equal(new[] { 2, 1, 0 }, both.Materials[1].Triangles);
        }

        [Fact]
        public void DffTriangleStripIsMarked()
        {
            // In a strip the four indices are kept as written and count as 4 - 2 = 2 triangles.
            ParsedData strip = Dff(new TestModel { Positions = new float[12], Indices = new[] { new[] { 0, 1, 2, 3 } }, Textures = new string[] { null }, IsTriStrip = true });
            Assert.True(strip.IsTriStrip);
            Assert.Equal(new[] { 0, 1, 2, 3 }, strip.Materials[0].Triangles);
            Assert.Equal(2, strip.Materials[0].TriangleCount);
        }

        /// <summary>
        /// For these versions the pair (0.25, 0.75) is read as Tu and Tv in that order. Vertex 2's
        /// position (7, 8, 9) comes out as (7, 9, 8), which shows the positions are read from the
        /// right place after the uvs.
        /// </summary>
        [Theory]
        [InlineData(4099)]
        [InlineData(6147)]
        public void DffUvsOfLaterVersionsAreReadInStep(short version)
        {
            ParsedData data = Dff(new TestModel { Version = version, Positions = Triangle, Colors = new[] { -1, -1, -1 },
                Uvs = new float[] { 0, 0, 0.25f, 0.75f, 0, 0 }, Indices = OneTriangle, Textures = new[] { "wall" } });
            CustomVertex.PositionColoredTextured[] vertices = (CustomVertex.PositionColoredTextured[])data.Vertices;
            Assert.Equal(new[] { 0.25f, 0.75f }, new[] { vertices[1].Tu, vertices[1].Tv });
            Assert.Equal(new[] { 7f, 9f, 8f }, new[] { vertices[2].X, vertices[2].Y, vertices[2].Z });

            // A second uv set is passed over.
            data = Dff(new TestModel { Version = version, Positions = Triangle, Uvs = new float[] { 0, 0, 0.25f, 0.75f, 0, 0 },
                Uvs2 = new float[6], Indices = OneTriangle, Textures = new[] { "wall" } });
            // The format stays PositionTextured, and the first set's uvs and the positions still
            // read right.
            CustomVertex.PositionTextured[] textured = (CustomVertex.PositionTextured[])data.Vertices;
            Assert.Equal(new[] { 0.25f, 0.75f, 7f, 9f }, new[] { textured[1].Tu, textured[1].Tv, textured[2].X, textured[2].Y });
        }

        [Fact]
        public void TxdReadsEachBitDepth()
        {
            // A 256-entry palette with only entry 1 set; the 8-bit data 0, 1, 1, 0 indexes it.
            uint[] palette = new uint[256];
            palette[1] = 0x11223344;
            TexdictData[] textures = (TexdictData[])Parse(new TxdParser(), RwFiles.Txd(
                new TestTexture { Name = "Paletted", BitsPerPixel = 8, Palette = palette, Data = new byte[] { 0, 1, 1, 0 } },
                new TestTexture { Name = "packed", BitsPerPixel = 16, Data = new byte[] { 1, 0, 0, 0, 2, 0, 0, 0 } },
                new TestTexture { Name = "full", Width = 1, Height = 2, BitsPerPixel = 32, Data = new byte[] { 5, 0, 0, 0, 6, 0, 0, 0 } }));

            Assert.Equal("paletted", textures[0].TextureName);
            // The paletted texture comes out at 32 bits per pixel, each index replaced by its
            // palette entry, and its name is lowered.
            Assert.Equal(32, textures[0].BitsPerPixel);
            // Palette entries have red and blue swapped.
            Assert.Equal(new uint[] { 0, 0x11443322, 0x11443322, 0 }, textures[0].Pixels);
            // The 16-bit texture keeps its depth and gives pixels 1 and 2; the 32-bit one keeps
            // its 1 by 2 size and gives pixels 5 and 6.
            Assert.Equal(16, textures[1].BitsPerPixel);
            Assert.Equal(new uint[] { 1, 2 }, textures[1].Pixels);
            Assert.Equal(new[] { 1, 2, 32 }, new[] { textures[2].Width, textures[2].Height, textures[2].BitsPerPixel });
            Assert.Equal(new uint[] { 5, 6 }, textures[2].Pixels);
        }
    }
}
