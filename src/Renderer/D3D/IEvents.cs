/*
 * Callback that is handed the Direct3D device in OnRender.
 */
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.Renderer.D3D
{
    public interface IEvents
    {
        void OnRender(Device device);
    }
}
