/*
 * Plain sphere record: a centre point and a radius, both public fields.
 */
using Microsoft.DirectX;

namespace GtaToFps.Data
{
    public class BoundingSphere
    {
        public Vector3 Position;
        public float Radius;
    }
}
