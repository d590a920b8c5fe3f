using System;
using System.Collections;
using Microsoft.DirectX.Direct3D;

using GtaToFps.Data.Model;

namespace GtaToFps.View
{
    public class RenderQueue
    {
        #region Flags

        /// <summary>
        /// Flags: combine with bitwise or, e.g. IsSelected | HasAlpha.
        /// </summary>
        public enum State
        {
            IsSelected  = 1,
            HasAlpha    = 2,
        }

        #endregion
        #region Variables

        public ArrayList _queue = new ArrayList();
        public ArrayList _queueAlpha = new ArrayList();

        #endregion

        #region Methods

        /// <summary>
        /// Add a model to our queue of things ot draw
        /// </summary>
        public void Add(GtaToFps.Data.Model.Base model, State state)
        {
            this.Add(model, state, 0);
        }
        public void Add(GtaToFps.Data.Model.Base model, State state, float distanceFromCamera)
        {
            RenderQueueEntry entry = new RenderQueueEntry(model, state, distanceFromCamera);

            // Any entry with HasAlpha goes to the alpha queue and is drawn twice in Render.
            if ((state & State.HasAlpha) == 0)
            {
                _queue.Add(entry);
            }
            else
            {
                _queueAlpha.Add(entry);
            }
        }

        
        /// <summary>
        /// Looks up or creates the mesh of every queued entry before
        /// rendering, so that mesh construction is batched outside of
        /// the actual draw calls.
        /// </summary>
        public void ProcessVisiblity(MeshMngr meshCollection, TexdictMngr texdictCollection)
        {
            foreach (RenderQueueEntry entry in _queue)
            {
                Mesh mesh = meshCollection.FindOrCreate(entry.Model);
                entry.MeshForThisFrame = mesh;
            }
            foreach (RenderQueueEntry entry in _queueAlpha)
            {
                Mesh mesh = meshCollection.FindOrCreate(entry.Model);
                entry.MeshForThisFrame = mesh;
            }
        }

        /// <summary>
        /// Iterate over our queue, and according to the state of each entry
        /// in the queue, render that item with the appropriate shader (based
        /// on alpha and what not).
        /// </summary>
        public void Render(Device device)
        {
            // first render only the non-alpha objects - default state
            SetRenderStatesOpaque(device);

            foreach (RenderQueueEntry entry in _queue)
            {
                Mesh mesh = entry.MeshForThisFrame;
                mesh.Render(device);
            }

            // next alpha tested objects - does not have a blend coefficient
            SetRenderStatesAlphaTest(device);

            // Draws only pixels with alpha exactly 255, which can then write depth like opaque
            // geometry.
            foreach (RenderQueueEntry entry in _queueAlpha)
            {
                Mesh mesh = entry.MeshForThisFrame;
                mesh.Render(device);
            }
            
            // after that, render alpha blended objects - has a blend factor
            SetRenderStatesAlpha(device);

            // Draws only the pixels the previous pass rejected, so no pixel of an alpha entry is
            // drawn twice.
            foreach (RenderQueueEntry entry in _queueAlpha)
            {
                Mesh mesh = entry.MeshForThisFrame;
                mesh.Render(device);
            }
            
            // after each pass, clean up
            _queue.Clear();
            _queueAlpha.Clear();
        }

        /// <summary>
        /// When we're rendering non-alpha stuff, we want to set render state properly
        /// </summary>
        private void SetRenderStatesOpaque(Device device)
        {
            // set linear filtering
            device.SamplerState[0].MagFilter = TextureFilter.Linear;
            device.SamplerState[0].MinFilter = TextureFilter.Linear;

            // make sure no alpha
            device.RenderState.AlphaBlendEnable = false;
            device.RenderState.AlphaTestEnable  = false;

            // but yes to z buffer
            device.RenderState.ZBufferWriteEnable = true;
        }

        /// <summary>
        /// When we're rendering alpha test objects, we cannot blend.
        /// </summary>
        private void SetRenderStatesAlphaTest(Device device)
        {
            device.RenderState.AlphaBlendEnable = false;

            // clip polys with less than 100% alpha
            device.RenderState.AlphaTestEnable  = true;
            device.RenderState.AlphaFunction    = Compare.Equal;
            device.RenderState.ReferenceAlpha   = 255;

            // write into the z buffer the objects we're rendering
            device.RenderState.ZBufferWriteEnable = true;
        }

        private void SetRenderStatesAlpha(Device device)
        {
            // enable alpha blend
            device.RenderState.AlphaBlendEnable = true;
            device.RenderState.SourceBlend      = Blend.SourceAlpha;
            device.RenderState.DestinationBlend = Blend.InvSourceAlpha;

            // we still want to clip them
            device.RenderState.AlphaTestEnable  = true;
            // Complement of the alpha-test pass: only alpha below 255 is blended here.
            device.RenderState.AlphaFunction    = Compare.NotEqual;
            device.RenderState.ReferenceAlpha   = 255;

            // but we really arnt writing into the z buffer here.
            device.RenderState.ZBufferWriteEnable = false;
        }
        #endregion
    }
}
