// Stand-in for the Direct3D device of Managed DirectX 1.1 (Microsoft.DirectX.Direct3D), which is
// Windows-only and not served here. The device is not rebuilt: creating one on a control succeeds,
// buffers keep what is written through Lock, states are only stored, and the draw calls count the
// primitives drawn since the last Clear. No pixels are drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    #region Enums

    public enum DeviceType { Hardware = 1 }

    [Flags]
    public enum CreateFlags { SoftwareVertexProcessing = 0x20 }

    public enum SwapEffect { Discard = 1 }

    public enum DepthFormat { D16 = 80 }

    [Flags]
    public enum ClearFlags { Target = 1, ZBuffer = 2 }

    public enum PrimitiveType { TriangleList = 4, TriangleStrip = 5 }

    [Flags]
    public enum Usage { WriteOnly = 0x8, Dynamic = 0x200 }

    public enum Pool { Default = 0 }

    [Flags]
    public enum LockFlags { None = 0, Discard = 0x2000 }

    public enum Cull { None = 1 }

    public enum FogMode { Linear = 3 }

    public enum Compare { Equal = 3, NotEqual = 6 }

    public enum Blend { SourceAlpha = 5, InvSourceAlpha = 6 }

    public enum TextureFilter { Linear = 2 }

    public enum Format { A8R8G8B8 = 21, Dxt1 = 0x31545844, Dxt3 = 0x33545844 }

    public enum LightType { Directional = 3 }

    /// <summary>
    /// Flexible vertex format bits.
    /// </summary>
    [Flags]
    public enum VertexFormats
    {
        Position = 0x002,
        Normal = 0x010,
        Diffuse = 0x040,
        Texture1 = 0x100,
    }

    #endregion

    public static class Geometry
    {
        public static float DegreeToRadian(float degree)
        {
            return degree * (float)Math.PI / 180.0f;
        }
    }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public bool EnableAutoDepthStencil;
        public DepthFormat AutoDepthStencilFormat;
        public int BackBufferWidth;
        public int BackBufferHeight;
    }

    public static class CustomVertex
    {
        /// <summary>
        /// Only PositionNormal carries a Format constant here; each vertex struct of the real
        /// library has one.
        /// </summary>
        public struct PositionOnly
        {
            public float X, Y, Z;
        }

        public struct PositionColored
        {
            public float X, Y, Z;
            public int Color;
        }

        public struct PositionTextured
        {
            public float X, Y, Z;
            public float Tu, Tv;
        }

        public struct PositionColoredTextured
        {
            public float X, Y, Z;
            public int Color;
            public float Tu, Tv;
        }

        /// <summary>
        /// Empty here, with no fields or Format, unlike the real struct, which holds a position, a
        /// normal and a color.
        /// </summary>
        public struct PositionNormalColored
        {
        }

        public struct PositionNormal
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Normal;
            public Vector3 Position;
            public Vector3 Normal;
        }
    }

    public struct Material
    {
        public Color Diffuse;
        public Color Ambient;
    }

    public class Light
    {
        public LightType Type;
        public Color Diffuse;
        public Vector3 Direction;
        public bool Enabled;
    }

    public class LightsCollection
    {
        private Light[] _lights = { new Light(), new Light(), new Light(), new Light(), new Light(), new Light(), new Light(), new Light() };

        public Light this[int index]
        {
            get { return _lights[index]; }
        }
    }

    public class Transforms
    {
        public Matrix World = Matrix.Identity;
        public Matrix View = Matrix.Identity;
        public Matrix Projection = Matrix.Identity;
    }

    public class RenderStates
    {
        public Cull CullMode;
        public bool ZBufferEnable;
        public bool ZBufferWriteEnable;
        public bool Lighting;
        public Color Ambient;
        public bool FogEnable;
        public float FogStart;
        public float FogEnd;
        public FogMode FogTableMode;
        public Color FogColor;
        public bool AlphaBlendEnable;
        public bool AlphaTestEnable;
        public Compare AlphaFunction;
        public int ReferenceAlpha;
        public Blend SourceBlend;
        public Blend DestinationBlend;
    }

    public class Sampler
    {
        public TextureFilter MagFilter;
        public TextureFilter MinFilter;
    }

    public class SamplerStateManagerCollection
    {
        private Sampler[] _samplers = { new Sampler(), new Sampler(), new Sampler(), new Sampler() };

        public Sampler this[int index]
        {
            get { return _samplers[index]; }
        }
    }

    /// <summary>
    /// Device made on a window. Its back buffer follows the window's client size.
    /// </summary>
    public class Device
    {
        private Control _window;
        private PresentParameters _presentParameters;
        private int _primitiveCount;

        /// <summary>
        /// These events are never raised in this stub; the real device raises them when it is lost,
        /// reset, resized or disposed.
        /// </summary>
        public event EventHandler DeviceLost;
        public event EventHandler DeviceReset;
        public event CancelEventHandler DeviceResizing;
        public event EventHandler Disposing;

        public Transforms Transform = new Transforms();
        public RenderStates RenderState = new RenderStates();
        public SamplerStateManagerCollection SamplerState = new SamplerStateManagerCollection();
        public LightsCollection Lights = new LightsCollection();
        public Material Material;
        public VertexFormats VertexFormat;
        public IndexBuffer Indices;

        public Device(int adapter, DeviceType deviceType, IntPtr renderWindowHandle,
            CreateFlags behaviorFlags, PresentParameters presentationParameters)
        {
            // Control.FromHandle gives null for a window that is not a Control of this program,
            // and reading PresentationParameters then fails; the real device takes any window
            // handle.
            _window = Control.FromHandle(renderWindowHandle);
            _presentParameters = presentationParameters;
        }

        public PresentParameters PresentationParameters
        {
            get
            {
                // A client size of 0, as in a minimized window, is read as 1.
                _presentParameters.BackBufferWidth = Math.Max(1, _window.ClientSize.Width);
                _presentParameters.BackBufferHeight = Math.Max(1, _window.ClientSize.Height);
                return _presentParameters;
            }
        }

        /// <summary>
        /// Primitives drawn since the last Clear.
        /// </summary>
        public int PrimitiveCount
        {
            get { return _primitiveCount; }
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            _primitiveCount = 0;
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        public void Present()
        {
        }

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
        }

        public void SetTexture(int stage, Texture texture)
        {
        }

        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
            _primitiveCount += primitiveCount;
        }

        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex,
            int numVertices, int startIndex, int primCount)
        {
            _primitiveCount += primCount;
        }
    }

    /// <summary>
    /// Typed buffer: Lock hands out the buffer's own array, so what is written stays.
    /// </summary>
    public class VertexBuffer
    {
        private Array _data;

        /// <summary>
        /// Never raised here, unlike the real buffer.
        /// </summary>
        public event EventHandler Created;

        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage,
            VertexFormats vertexFormat, Pool pool)
        {
            _data = Array.CreateInstance(typeVertexType, numVerts);
        }

        public Array Lock(int offsetToLock, LockFlags flags)
        {
            return _data;
        }

        public void Unlock()
        {
        }
    }

    public class IndexBuffer
    {
        private Array _data;

        public event EventHandler Created;

        public IndexBuffer(Type typeIndexType, int numberIndices, Device device, Usage usage, Pool pool)
        {
            _data = Array.CreateInstance(typeIndexType, numberIndices);
        }

        public Array Lock(int offsetToLock, LockFlags flags)
        {
            return _data;
        }

        public void Unlock()
        {
        }
    }

    /// <summary>
    /// Bytes written into a locked surface.
    /// </summary>
    public class GraphicsStream : MemoryStream
    {
        /// <summary>
        /// Writes an array of primitive values as its raw bytes.
        /// </summary>
        public void Write(object value)
        {
            Array array = (Array)value;
            byte[] bytes = new byte[Buffer.ByteLength(array)];
            Buffer.BlockCopy(array, 0, bytes, 0, bytes.Length);
            Write(bytes, 0, bytes.Length);
        }
    }

    public class Texture
    {
        private GraphicsStream _topLevel = new GraphicsStream();

        public Texture(Device device, int width, int height, int numLevels, Usage usage, Format format, Pool pool)
        {
        }

        public GraphicsStream LockRectangle(int level, LockFlags flags)
        {
            // Without Discard the stream keeps its length and position, so a second lock appends
            // after the bytes already written. A real lock starts at the surface's first byte, and
            // here every level shares one stream.
            if ((flags & LockFlags.Discard) != 0)
            {
                _topLevel.SetLength(0);
            }
            return _topLevel;
        }

        public void UnlockRectangle(int level)
        {
        }
    }
}
