/*
 * Holds the Direct3D buffers and textures for one model and draws it. GenerateD3dData must run
 * first: it sizes the vertex buffer by the model's vertex format and fills it. It builds a 32-bit
 * index buffer that joins every material's indices in material order, and looks up one texture per
 * material. Render then walks the materials in that same order, drawing each one's slice of the
 * index buffer as a strip or a list with the matching texture. Until the buffers exist, Render
 * draws nothing and returns false.
 */
using System;
using System.Collections.Generic;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using GtaToFps.Data.Model;

namespace GtaToFps.View
{
    public class Mesh
    {
        private Base _model;
        /// <summary>
        /// Null until Generate3dData runs; D3dDataCreated and Render both use this to tell whether
        /// the data exists.
        /// </summary>
        private VertexBuffer _vertexBuffer;
        private Type _vertexType;
        private int _vertexCount;
        private IndexBuffer _indexBuffer;
        /// <summary>
        /// One entry per material, in the same order as Model.Data.Materials, so Render can use its
        /// material counter as the index.
        /// </summary>
        private Texture[] _textures = null;

        public Base Model
        {
            get
            {
                return _model;
            }
        }

        public bool D3dDataCreated
        {
            get
            {
                return _vertexBuffer != null;
            }
        }

        public Mesh(Base model)
        {
            _model = model;
        }

        /// <summary>
        /// Returns false without touching the device when the buffers have not been generated;
        /// otherwise it sets the world matrix from the model and draws every material.
        /// </summary>
        public bool Render(Device device)
        {
            if (_vertexBuffer == null)
            {
                return false;
            }

            device.Transform.World = _model.Matrix;
            if (Model.Data.IsTriStrip)
            {
                device.Indices = _indexBuffer;
                device.SetStreamSource(0, _vertexBuffer, 0);
                device.VertexFormat = _model.Data.VertexFormat;
                
                int materialIndex = 0;
                int startIndex = 0;

                foreach (GtaToFps.Data.Material material in _model.Data.Materials)
                {
                    // A strip of n indices forms n - 2 triangles; a material with 5 indices draws
                    // 3 triangles.
                    int triCount = material.Triangles.Length - 2;

                    // Position-only vertices have no texture coordinates, so the texture stage is
                    // cleared instead of reading _textures.
                    if (device.VertexFormat == VertexFormats.Position)
                    {
                        device.SetTexture(0, null);
                    }
                    else
                    {
                        device.SetTexture(0, _textures[materialIndex]);
                    }
                    device.DrawIndexedPrimitives(PrimitiveType.TriangleStrip, 0, 0, _vertexCount, startIndex, triCount);
                    // The next material's indices start right after this one's, matching the order
                    // in which OnCreateIndexBuffer copied them.
                    startIndex += material.Triangles.Length;

                    materialIndex++;
                }
            }
            else
            {
                device.Indices = _indexBuffer;
                device.SetStreamSource(0, _vertexBuffer, 0);
                device.VertexFormat = _model.Data.VertexFormat;

                int materialIndex = 0;
                int startIndex = 0;

                foreach (GtaToFps.Data.Material material in _model.Data.Materials)
                {
                    // In list mode every 3 indices form one triangle. Materials with 6 and 9
                    // indices draw 2 triangles from index 0 and then 3 triangles from index 6.
                    int triCount = material.Triangles.Length / 3;

                    if (device.VertexFormat == VertexFormats.Position)
                    {
                        device.SetTexture(0, null);
                    }
                    else
                    {
                        device.SetTexture(0, _textures[materialIndex]);
                    }
                    device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, _vertexCount, startIndex, triCount);
                    startIndex += triCount * 3;

                    materialIndex++;
                }
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the model has no data; otherwise it builds the buffers before linking
        /// textures.
        /// </summary>
        public void GenerateD3dData(Device device, TexdictMngr texdictCollection)
        {
            if (_model.Data == null)
            {
                return;
            }

            Generate3dData(device);
            LinkTextureData(texdictCollection);
        }

        private void Generate3dData(Device device)
        {
            // Chooses the vertex struct and count for the five supported formats. The count comes
            // from casting the stored vertex array to the matching struct array.
            switch (_model.Data.VertexFormat)
            {
                case VertexFormats.Normal | VertexFormats.Diffuse | VertexFormats.Position:
                    _vertexType = typeof(CustomVertex.PositionNormalColored);
                    _vertexCount = ((CustomVertex.PositionNormalColored[])_model.Data.Vertices).Length;
                    break;
                case VertexFormats.Diffuse | VertexFormats.Position:
                    _vertexType = typeof(CustomVertex.PositionColored);
                    _vertexCount = ((CustomVertex.PositionColored[])_model.Data.Vertices).Length;
                    break;
                case VertexFormats.Diffuse | VertexFormats.Texture1 | VertexFormats.Position:
                    _vertexType = typeof(CustomVertex.PositionColoredTextured);
                    _vertexCount = ((CustomVertex.PositionColoredTextured[])_model.Data.Vertices).Length;
                    break;
                case VertexFormats.Texture1 | VertexFormats.Position:
                    _vertexType = typeof(CustomVertex.PositionTextured);
                    _vertexCount = ((CustomVertex.PositionTextured[])_model.Data.Vertices).Length;
                    break;
                case VertexFormats.Position:
                    _vertexType = typeof(CustomVertex.PositionOnly);
                    _vertexCount = ((CustomVertex.PositionOnly[])_model.Data.Vertices).Length;
                    break;
            }
            
            // Usage.WriteOnly with Pool.Default: the contents are written once through Lock. The
            // Created handler refills the buffer whenever the buffer is recreated, and calling it
            // directly here fills it the first time.
            _vertexBuffer = new VertexBuffer(_vertexType, _vertexCount, device, Usage.WriteOnly, _model.Data.VertexFormat, Pool.Default);
            _vertexBuffer.Created += new EventHandler(OnCreateVertexBuffer);
            OnCreateVertexBuffer(_vertexBuffer, null);

            // The index buffer holds every material's indices back to back, so its size is the sum
            // of their lengths.
            int indexCount = 0;
            foreach (GtaToFps.Data.Material material in _model.Data.Materials)
            {
                indexCount += material.Triangles.Length;
            }
            // typeof(int) gives 32-bit indices, matching the int arrays copied in
            // OnCreateIndexBuffer.
            _indexBuffer = new IndexBuffer(typeof(int), indexCount, device, Usage.WriteOnly, Pool.Default);
            _indexBuffer.Created += new EventHandler(OnCreateIndexBuffer);
            OnCreateIndexBuffer(_indexBuffer, null);
        }

        private void OnCreateVertexBuffer(object sender, EventArgs e)
        {
            VertexBuffer buffer = (VertexBuffer)sender;
            // Lock(0, 0) locks the whole buffer; the vertices are copied in with the same format
            // switch used for sizing.
            Array tmpVertices = buffer.Lock(0, 0);

            switch (_model.Data.VertexFormat)
            {
                case VertexFormats.Normal | VertexFormats.Diffuse | VertexFormats.Position:
                    ((CustomVertex.PositionNormalColored[])_model.Data.Vertices).CopyTo(tmpVertices, 0);
                    break;
                case VertexFormats.Diffuse | VertexFormats.Position:
                    ((CustomVertex.PositionColored[])_model.Data.Vertices).CopyTo(tmpVertices, 0);
                    break;
                case VertexFormats.Diffuse | VertexFormats.Texture1 | VertexFormats.Position:
                    ((CustomVertex.PositionColoredTextured[])_model.Data.Vertices).CopyTo(tmpVertices, 0);
                    break;
                case VertexFormats.Texture1 | VertexFormats.Position:
                    ((CustomVertex.PositionTextured[])_model.Data.Vertices).CopyTo(tmpVertices, 0);
                    break;
                case VertexFormats.Position:
                    ((CustomVertex.PositionOnly[])_model.Data.Vertices).CopyTo(tmpVertices, 0);
                    break;
            }
            
            buffer.Unlock();
        }

        private void OnCreateIndexBuffer(object sender, EventArgs e)
        {
            IndexBuffer buffer = (IndexBuffer)sender;
            int[] tmpIndices = (int[])buffer.Lock(0, 0);

            int count = 0;
            foreach (GtaToFps.Data.Material material in _model.Data.Materials)
            {
                // Copies each material's indices to the running offset, so material k's indices
                // begin where material k - 1's ended.
                material.Triangles.CopyTo(tmpIndices, count);
                count += material.Triangles.Length;
            }
            
            buffer.Unlock();
        }

        private void LinkTextureData(TexdictMngr texdictMngr)
        {
            // Each material's texture is found by its texture and alpha names within the model's
            // texture dictionary resource; the result is stored at the material's index.
            _textures = new Texture[_model.Data.Materials.Length];

            int materialIndex = 0;
            foreach (GtaToFps.Data.Material material in _model.Data.Materials)
            {
                _textures[materialIndex] = texdictMngr.FindTexture(material.TextureName, material.AlphaName, _model.TexdictResource);
                materialIndex++;
            }
        }
    }
}
