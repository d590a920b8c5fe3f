using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.Data.Model
{
	/// <summary>
	/// Geometry ready for rendering, independent of the file it came from.
	/// </summary>
	public class ParsedData
	{
        /// <summary>
        /// The matrix that defines this model's position in space.
        /// </summary>
        public Matrix Matrix;

        /// <summary>
        /// Does the mesh data use a triangle strip?  If
        /// not, it is a simple triangle list.
        /// </summary>
		public bool IsTriStrip;
        
        /// <summary>
        /// The fvf id that describes the Vertices byte array.
        /// </summary>
        public VertexFormats VertexFormat;
        /// <summary>
        /// The number of vertex structs in the Vertices
        /// byte array.
        /// </summary>
        public int VertexCount;
        /// <summary>
        /// An array of vertex structs, formatted according
        /// to VertexFormat.
        /// </summary>
        public object Vertices;

        /// <summary>
        /// The materials that this model uses.
        /// </summary>
        public Material[] Materials;

        /// <summary>
        /// The bounding sphere of the model.
        /// </summary>
        public BoundingSphere BoundingSphere = new BoundingSphere();
	}
}
