/*
 * Draws a test scene of a lit, rotating open cylinder made of 100 vertices drawn as a triangle
 * strip. OnCreate makes the vertex buffer in the default pool and fills it, and the same fill runs
 * again whenever the buffer raises Created. OnReset sets the render states. OnRender sets lights
 * and matrices and draws the cylinder each frame, with rotation and light direction driven by
 * Environment.TickCount.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.Renderer.D3D
{
    class TestEvents : IEvents
    {
        VertexBuffer _vertexBuffer;

        public void OnRender(Device device)
        {
            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.Blue, 1.0f, 0);
            device.BeginScene();

            SetupLights(device);
            SetupMatrices(device);

            device.SetStreamSource(0, _vertexBuffer, 0);
            device.VertexFormat = CustomVertex.PositionNormal.Format;
            // A strip of 100 vertices gives 98 triangles, because each vertex after the first two
            // adds one.
            device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 98);

            device.EndScene();
            device.Present();
        }

        public void OnCreate(Device device)
        {
            _vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionNormal), 100, device, Usage.WriteOnly, CustomVertex.PositionNormal.Format, Pool.Default);
            // The handler is hooked up for later Created events and also called once directly, so
            // the buffer is filled now as well.
            _vertexBuffer.Created += new EventHandler(OnCreateVertexBuffer);
            OnCreateVertexBuffer(_vertexBuffer, null);
        }

        public void OnReset(Device device)
        {
            device.RenderState.CullMode = Cull.None;
            device.RenderState.ZBufferEnable = true;
            device.RenderState.Lighting = true;
        }

        public void OnCreateVertexBuffer(object sender, EventArgs e)
        {
            VertexBuffer vertexBuffer = (VertexBuffer)sender;
            CustomVertex.PositionNormal[] vertices = (CustomVertex.PositionNormal[])vertexBuffer.Lock(0, LockFlags.None);
            // Fifty angle steps run from 0 to 2π inclusive. Dividing by 49 makes the last pair
            // repeat the first, which closes the strip. Each pair is a bottom vertex at y -1 and a
            // top vertex at y +1, both with the same outward normal.
            for (int i = 0; i < 50; i++)
            {
                float theta = (float)(2 * Math.PI * i) / 49.0f;
                vertices[2 * i].Position = new Vector3((float)Math.Sin(theta), -1.0f, (float)Math.Cos(theta));
                vertices[2 * i].Normal = new Vector3((float)Math.Sin(theta), 0.0f, (float)Math.Cos(theta));
                vertices[2 * i + 1].Position = new Vector3((float)Math.Sin(theta), 1.0f, (float)Math.Cos(theta));
                vertices[2 * i + 1].Normal = new Vector3((float)Math.Sin(theta), 0.0f, (float)Math.Cos(theta));
            }
            vertexBuffer.Unlock();
        }

        void SetupMatrices(Device device)
        {
            // The rotation axis swings with TickCount/250, while the angle grows by one radian
            // every 3000 ms.
            device.Transform.World = Matrix.RotationAxis(new Vector3((float)Math.Cos((double)(Environment.TickCount / 250.0f)), 1.0f, (float)Math.Sin((double)(Environment.TickCount / 250.0f))), Environment.TickCount / 3000.0f);
            device.Transform.View = Matrix.LookAtLH(new Vector3(0.0f, 3.0f, -15.0f), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f));
            // The aspect ratio is fixed at 1, with the near plane at 10 and the far plane at 1000.
            // The camera is about 15.3 units from the origin, so the unit-radius cylinder sits
            // inside that range.
            device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 4.0f, 1.0f, 10.0f, 1000.0f);
        }

        void SetupLights(Device device)
        {
            Color color = Color.White;
            Material material = new Material();
            material.Diffuse = color;
            material.Ambient = color;
            device.Material = material;

            device.Lights[0].Type = LightType.Directional;
            device.Lights[0].Diffuse = Color.DarkTurquoise;
            device.Lights[0].Direction = new Vector3((float)Math.Cos((double)(Environment.TickCount / 250.0f)), 1.0f, (float)Math.Sin((double)(Environment.TickCount / 250.0f)));
            device.Lights[0].Enabled = true;
            device.RenderState.Ambient = Color.FromArgb(0x202020);
        }
    }
}
