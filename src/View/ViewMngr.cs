/*
 * Renders the project view each frame. OnRender updates user input and fills the render queue from
 * the selection. Only when the queue is still empty does it fill the queue from visibility at the
 * camera location. The queue then decides which meshes and texture dictionaries are needed, so
 * their Direct3D objects can be created before drawing. After that it sets fixed render states
 * with linear fog in the background colour, clears the target, applies the camera and a
 * projection, draws the queue, and finally lets visibility finish the frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using GtaToFps.Data;
using GtaToFps.Forms.Panes;
using Material = Microsoft.DirectX.Direct3D.Material;

namespace GtaToFps.View
{
    public class ViewMngr : Renderer.D3D.IEvents
    {
        Project _project;
        GtaToFps.Forms.Panes.Manager _panes;
        Color _backColour;
        Selection _selection;
        Visibility _visibility;
        UserControl _userControl;
        RenderQueue _renderQueue;
        MeshMngr _meshCollection;
        TexdictMngr _texdictCollection;

        public ViewMngr(Project project, GtaToFps.Forms.Panes.Manager panes, Color backColour)
        {
            _project = project;
            _panes = panes;
            _backColour = backColour;

            // Selection, visibility and user control all share the same pane manager. The texture
            // collection resolves its data through the project's resource manager.
            _selection = new Selection(_panes);
            _visibility = new Visibility(_project, _panes);
            _userControl = new UserControl(_panes);
            _renderQueue = new RenderQueue();
            _meshCollection = new MeshMngr();
            _texdictCollection = new TexdictMngr(project.ResourceMngr);
        }

        public void OnRender(Device device)
        {
            _userControl.PreRender();

            _selection.AddToRenderQueue(_renderQueue);
            if (_renderQueue._queue.Count == 0)
            {
                _visibility.AddToRenderQueue(_renderQueue, _userControl.CameraLocation);
            }

            _renderQueue.ProcessVisiblity(_meshCollection, _texdictCollection);

            // Textures are created before meshes, and the mesh step is given the texture
            // collection.
            _texdictCollection.CreateRequiredD3dTextures(device);
            _meshCollection.CreateRequiredD3dMeshes(device, _texdictCollection);

            device.RenderState.CullMode = Cull.None;
            device.RenderState.ZBufferEnable = true;
            device.RenderState.Lighting = false;
            device.RenderState.FogEnable = true;
            // Fog ends at 4000, the same as the far plane, so geometry is fully fogged where it
            // reaches the far clip.
            device.RenderState.FogStart = 1000.0f;
            device.RenderState.FogEnd = 4000.0f;
            device.RenderState.FogTableMode = FogMode.Linear;
            device.RenderState.FogColor = _backColour;

            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, _backColour, 1.0f, 0);
            device.BeginScene();

            _userControl.ApplyCamera(device);

            // For example, an 800x600 back buffer gives an aspect ratio of 1.333.
            float aspect = (float)device.PresentationParameters.BackBufferWidth / (float)device.PresentationParameters.BackBufferHeight;
            // A 45-degree vertical field of view, with near and far planes at 5 and 4000.
            device.Transform.Projection = Matrix.PerspectiveFovLH(Geometry.DegreeToRadian(45.0f), aspect, 5.0f, 4000.0f);

            _renderQueue.Render(device);

            device.EndScene();
            device.Present();

            _visibility.PostRender();
        }

        /// <summary>
        /// The light direction turns with TickCount/250, and the ambient light is gray.
        /// </summary>
        void SetupLights(Device device)
        {
            Color color = Color.White;
            Material material = new Material();
            material.Diffuse = color;
            material.Ambient = color;
            device.Material = material;

            device.Lights[0].Type = LightType.Directional;
            device.Lights[0].Diffuse = Color.White;
            device.Lights[0].Direction = new Vector3((float)Math.Cos((double)(Environment.TickCount / 250.0f)), 1.0f, (float)Math.Sin((double)(Environment.TickCount / 250.0f)));
            device.Lights[0].Enabled = true;
            device.RenderState.Ambient = Color.Gray;
        }
    }
}
