/*
 * Parses a geometry section. OnDataChunk is passed to the header's recursion as the data handler,
 * and it reads fields strictly in file order: counts, optional lighting colours, prelit colours,
 * UVs, triangles, the bounding sphere, vertices and normals. Flag bits decide which optional
 * blocks are present. Colors, Uvs and Normals stay null when their bits are clear. Three version
 * numbers add the lighting colours and store each UV pair V first. Y and Z are swapped for
 * vertices and normals as they are read.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwGeometry : RwBase
    {
        public enum Flags
        {
            TRISTRIP = 0x1,
            POSITION = 0x2,
            TEXTURE = 0x4,
            COLOR = 0x8,
            NORMAL = 0x10,
            LIGHT = 0x20,
            MODULATE = 0x40,
            TEXTURE2 = 0x80
        };

        public short Flag;
        public Color Ambient;
        public Color Diffuse;
        public Color Specular;
        public Color[] Colors;
        public float[] Uvs;
        public short[] Faces;
        public Vector3[] Vertices;
        public Vector3[] Normals;
        public BoundingSphere BoundingSphere;
        
        public RwGeometry(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
        }

        void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            Flag = reader.ReadInt16();
            // Skips the two bytes after the flag so the counts that follow are read at the right
            // offset.
            reader.Advance(2);
            int triangleCount = reader.ReadInt32();
            int vertexCount = reader.ReadInt32();
            reader.ReadInt32();   //frameCount;

            // Only these versions store the three lighting colours here. For any other version
            // they keep their default values.
            if (header.VersionNumber == 0 || header.VersionNumber == 2048 || header.VersionNumber == 3074)
            {
                Ambient = reader.ReadColor();
                Diffuse = reader.ReadColor();
                Specular = reader.ReadColor();
            }

            if ((Flag & (short)Flags.COLOR) != 0)
            {
                Colors = new Color[vertexCount];
                for (int i = 0; i < vertexCount; i++)
                {
                    Color clr = reader.ReadColor();
                    // Maps each channel from 0-255 into 128-255 and drops the stored alpha. For
                    // example, 0 becomes 128, 100 becomes 178 and 255 stays 255.
                    Colors[i] = Color.FromArgb(clr.R / 2 + 128, clr.G / 2 + 128, clr.B / 2 + 128);
                }
            }

            // TEXTURE2 marks a second set after the first; only the first is kept.
            if ((Flag & (short)(Flags.TEXTURE | Flags.TEXTURE2)) != 0)
            {
                Uvs = new float[vertexCount * 2];
                // These versions store each pair with the V value first, so the first float goes
                // to slot 1. All other versions store U first.
                if (header.VersionNumber == 0 || header.VersionNumber == 2048 || header.VersionNumber == 3074)
                {
                    for (int i = 0; i < vertexCount; i++)
                    {
                        Uvs[i * 2 + 1] = reader.ReadFloat32();
                        Uvs[i * 2 + 0] = reader.ReadFloat32();
                    }
                }
                else
                {
                    for (int i = 0; i < vertexCount; i++)
                    {
                        Uvs[i * 2 + 0] = reader.ReadFloat32();
                        Uvs[i * 2 + 1] = reader.ReadFloat32();
                    }
                }
                if ((Flag & (short)Flags.TEXTURE2) != 0)
                {
                    // Skips the second UV set, which is 8 bytes (two floats) for each vertex.
                    reader.Advance(vertexCount * 8);
                }
            }

            // Each triangle takes 8 bytes, or four 16-bit values. The third value is skipped, so
            // the indices kept come from slots 0, 1 and 3.
            Faces = new short[triangleCount * 3];
            for (int i = 0; i < triangleCount; i++)
            {
                Faces[i * 3 + 0] = reader.ReadInt16();
                Faces[i * 3 + 1] = reader.ReadInt16();
                reader.Advance(2);
                Faces[i * 3 + 2] = reader.ReadInt16();
            }

            BoundingSphere = new BoundingSphere();
            // The sphere centre is kept as read, without the Y/Z swap that is applied to the
            // vertices.
            BoundingSphere.Position = reader.ReadVector3();
            BoundingSphere.Radius = reader.ReadFloat32();

            reader.ReadInt32();   //hasPosition;
            reader.ReadInt32();   //hasNormals;

            Vertices = new Vector3[vertexCount];
            for (int i = 0; i < vertexCount; i++)
            {
                Vector3 v = reader.ReadVector3();
                // Y and Z are swapped while copying, which turns the file's Z-up positions into
                // Y-up.
                Vertices[i].X = v.X;
                Vertices[i].Y = v.Z;
                Vertices[i].Z = v.Y;
            }

            if ((Flag & (int)Flags.NORMAL) != 0)
            {
                Normals = new Vector3[vertexCount];
                // Y and Z are swapped as for the vertices.
                for (int i = 0; i < vertexCount; i++)
                {
                    Vector3 n = reader.ReadVector3();
                    Normals[i].X = n.X;
                    Normals[i].Y = n.Z;
                    Normals[i].Z = n.Y;
                }
            }
        }
    }
}
