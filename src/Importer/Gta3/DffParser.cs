/*
 * Turns a RenderWare clump stored inside a resource's parent file into one ParsedData per atomic,
 * carrying vertices, a transform matrix, a bounding sphere and per-material index lists.
 * ParseResourceData moves to the resource offset, reads the header and clump tree, and
 * ConvertToMeshes walks the atomics in order. ConvertToMesh finds each atomic's geometry and frame
 * by number, picks a Direct3D vertex format from which optional arrays the geometry has, and hands
 * it to one of four converters that copy vertices into matching CustomVertex arrays. Materials
 * come from the bin-mesh extension, one per bin.
 */
using System;
using GtaToFps.Data;
using GtaToFps.Data.Model;
using GtaToFps.Utils;
using GtaToFps.Importer.RwTypes;
using GtaToFps.Importer.RwPlugins;
using System.IO;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.Importer.Gta3
{
	class DffParser : IResourceParser
	{
        public object ParseResourceData(Data.Resource input)
        {
            string filename = input.ParentFilename;

            using (FastBinaryReader reader =
                new FastBinaryReader( filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
				// The resource lives at Offset within the parent file, so the reader skips there
				// before the first chunk header is read.
				reader.Advance(input.Offset);

				RwHeader header = new RwHeader(reader);
				RwClump clump = new RwClump(reader, header);
				// The object returned to callers is a ParsedData array with one element per
				// atomic.
				ParsedData[] result = ConvertToMeshes(clump);

				return result;
            }
        }

        ParsedData[] ConvertToMeshes(RwClump clump)
        {
            // The array length is the clump's atomic count, so a clump with no atomics yields an
            // empty array.
            ParsedData[] result = new ParsedData[clump.ChildCount(typeof(RwAtomic))];

            for (int childIdx = 0; childIdx < result.Length; childIdx++)
            {
                result[childIdx] = ConvertToMesh(clump, childIdx);
            }

            return result;
        }

        ParsedData ConvertToMesh(RwClump clump, int atomicIdx)
        {
            RwAtomic atomic = (RwAtomic)clump.GetChild(typeof(RwAtomic), atomicIdx);
            // Only the first geometry list is consulted, and the atomic's GeometryNumber indexes
            // into it.
            RwGeometryList geometryList = (RwGeometryList)clump.GetChild(typeof(RwGeometryList), 0);
            RwGeometry geometry = (RwGeometry)geometryList.GetChild(typeof(RwGeometry), atomic.GeometryNumber);

            ParsedData result = new ParsedData();

            // The TRISTRIP bit of the geometry flag marks the indices as a strip rather than a list.
            result.IsTriStrip = (geometry.Flag & (short)RwGeometry.Flags.TRISTRIP) != 0;
            result.VertexFormat = GetVertexFormat(geometry);
            // GetVertexFormat returns only these four combinations, so each result has a matching
            // case and the default is not reached.
            switch (result.VertexFormat)
            {
                case VertexFormats.Position | VertexFormats.Diffuse | VertexFormats.Texture1:
                    ConvertPositionColoredTextured(geometry, result);
                    break;
                case VertexFormats.Position | VertexFormats.Diffuse:
                    ConvertPositionColored(geometry, result);
                    break;
                case VertexFormats.Texture1 | VertexFormats.Position:
                    ConvertPositionTextured(geometry, result);
                    break;
                case VertexFormats.Position:
                    ConvertPositionOnly(geometry, result);
                    break;
                default:
                    break;
            }

            result.BoundingSphere = geometry.BoundingSphere;

            RwFrameList frameList = (RwFrameList)clump.GetChild(typeof(RwFrameList), 0);
            // FrameNumber indexes the first frame list, giving this atomic's rotation and offset.
            RwFrameListData frame = frameList.Frames[atomic.FrameNumber];

			result.Matrix = Matrix.Identity;
			// The nine frame values fill the upper 3x3 row by row: elements 0 to 2 form the first
			// row, 3 to 5 the second and 6 to 8 the third. The offset goes into the translation
			// row M41 to M43, and the fourth column keeps 0, 0, 0, 1 from Identity.
			result.Matrix.M11 = frame.Matrix[0x0];
			result.Matrix.M12 = frame.Matrix[0x1];
			result.Matrix.M13 = frame.Matrix[0x2];
			result.Matrix.M21 = frame.Matrix[0x3];
			result.Matrix.M22 = frame.Matrix[0x4];
			result.Matrix.M23 = frame.Matrix[0x5];
			result.Matrix.M31 = frame.Matrix[0x6];
			result.Matrix.M32 = frame.Matrix[0x7];
			result.Matrix.M33 = frame.Matrix[0x8];
			result.Matrix.M41 = frame.Offset.X;
			result.Matrix.M42 = frame.Offset.Y;
			result.Matrix.M43 = frame.Offset.Z;

			// The geometry's first extension holds the bin mesh, whose bins each carry the indices
			// for one material.
			RwExtension extension = (RwExtension)geometry.GetChild(typeof(RwExtension), 0);
			RwBinMesh binMesh = (RwBinMesh)extension.GetChild(typeof(RwBinMesh), 0);

			RwMaterialList materialList = (RwMaterialList)geometry.GetChild(typeof(RwMaterialList), 0);

			// The count follows the bins rather than the material list.
			result.Materials = new Data.Material[binMesh.DataCount];
			for (int binIdx = 0; binIdx < binMesh.DataCount; binIdx++)
			{
				RwBinMeshData data = (RwBinMeshData)binMesh.GetChild(typeof(RwBinMeshData), binIdx);
				RwMaterial material = (RwMaterial)materialList.GetChild(typeof(RwMaterial), data.MaterialIdx);
				// When GetChild yields null for the texture, both names below stay null.
				RwTexture texture = (RwTexture)material.GetChild(typeof(RwTexture), 0);

				string textureName = null;
				string alphaName = null;
				if (texture != null)
				{
					RwString rwStr = (RwString)texture.GetChild(typeof(RwString), 0);
					// The first string child gives the texture name and the second the alpha name,
					// both lowercased.
					textureName = rwStr.Text.ToLower();
					rwStr = (RwString)texture.GetChild(typeof(RwString), 1);
					alphaName = rwStr.Text.ToLower();
				}

				Data.Material mat = new Data.Material();
				mat.TextureName = textureName;
				mat.AlphaName = alphaName;
				mat.Triangles = data.Indices;
				// Each bin's indices are used from their first element.
				mat.FirstTriangleIdx = 0;
				// A list has 3 indices per triangle, so 12 indices give 4; a strip of n indices
				// makes n - 2.
				mat.TriangleCount = result.IsTriStrip ? mat.Triangles.Length - 2 : mat.Triangles.Length / 3;

				result.Materials[binIdx] = mat;
			}

			return result;
        }

        private VertexFormats GetVertexFormat(RwGeometry geometry)
        {
            // UVs add Texture1 and colours add Diffuse, giving four possible combinations on top
            // of Position.
            if (geometry.Uvs != null)
            {
                return (geometry.Colors != null) ?
                    (VertexFormats.Position | VertexFormats.Diffuse | VertexFormats.Texture1) : (VertexFormats.Position | VertexFormats.Texture1);
            }

            return (geometry.Colors != null) ?
                (VertexFormats.Position | VertexFormats.Diffuse) : VertexFormats.Position;
        }

        private void ConvertPositionColoredTextured(RwGeometry geometry, ParsedData data)
        {
            int numVertices = geometry.Vertices.Length;

            CustomVertex.PositionColoredTextured[] newVertices = new CustomVertex.PositionColoredTextured[numVertices];

            for (int vertexIdx = 0; vertexIdx < numVertices; vertexIdx++)
            {
                newVertices[vertexIdx].X = geometry.Vertices[vertexIdx].X;
                newVertices[vertexIdx].Y = geometry.Vertices[vertexIdx].Y;
                newVertices[vertexIdx].Z = geometry.Vertices[vertexIdx].Z;
                // Colors runs parallel to Vertices, one entry per vertex, packed into an ARGB int.
                newVertices[vertexIdx].Color = geometry.Colors[vertexIdx].ToArgb();
                // Uvs is a flat array of pairs: vertex 3 reads Tu from element 6 and Tv from
                // element 7.
                newVertices[vertexIdx].Tu = geometry.Uvs[vertexIdx * 2 + 0];
                newVertices[vertexIdx].Tv = geometry.Uvs[vertexIdx * 2 + 1];
            }

            data.Vertices = newVertices;
			// VertexCount always equals the length of the array just stored.
			data.VertexCount = numVertices;
        }

        void ConvertPositionTextured(RwGeometry geometry, ParsedData data)
        {
            int numVertices = geometry.Vertices.Length;

            CustomVertex.PositionTextured[] newVertices = new CustomVertex.PositionTextured[numVertices];

            for (int vertexIdx = 0; vertexIdx < numVertices; vertexIdx++)
            {
                newVertices[vertexIdx].X = geometry.Vertices[vertexIdx].X;
                newVertices[vertexIdx].Y = geometry.Vertices[vertexIdx].Y;
                newVertices[vertexIdx].Z = geometry.Vertices[vertexIdx].Z;
                newVertices[vertexIdx].Tu = geometry.Uvs[vertexIdx * 2 + 0];
                newVertices[vertexIdx].Tv = geometry.Uvs[vertexIdx * 2 + 1];
            }

            data.Vertices = newVertices;
			data.VertexCount = numVertices;
        }

        void ConvertPositionColored(RwGeometry geometry, ParsedData data)
        {
            int numVertices = geometry.Vertices.Length;

            CustomVertex.PositionColored[] newVertices = new CustomVertex.PositionColored[numVertices];

            for (int vertexIdx = 0; vertexIdx < numVertices; vertexIdx++)
            {
                newVertices[vertexIdx].X = geometry.Vertices[vertexIdx].X;
                newVertices[vertexIdx].Y = geometry.Vertices[vertexIdx].Y;
                newVertices[vertexIdx].Z = geometry.Vertices[vertexIdx].Z;
                newVertices[vertexIdx].Color = geometry.Colors[vertexIdx].ToArgb();
            }

            data.Vertices = newVertices;
			data.VertexCount = numVertices;
        }

        void ConvertPositionOnly(RwGeometry geometry, ParsedData data)
        {
            int numVertices = geometry.Vertices.Length;

            CustomVertex.PositionOnly[] newVertices = new CustomVertex.PositionOnly[numVertices];

            for (int vertexIdx = 0; vertexIdx < numVertices; vertexIdx++)
            {
                newVertices[vertexIdx].X = geometry.Vertices[vertexIdx].X;
                newVertices[vertexIdx].Y = geometry.Vertices[vertexIdx].Y;
                newVertices[vertexIdx].Z = geometry.Vertices[vertexIdx].Z;
            }

            data.Vertices = newVertices;
			data.VertexCount = numVertices;
        }
    }
}
