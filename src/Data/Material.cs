/*
 * Names a material's texture and alpha maps and the triangles it covers.
 */
namespace GtaToFps.Data
{
	public class Material
	{
		public string TextureName;
		public string AlphaName;
		public int FirstTriangleIdx;
		public int TriangleCount;
		public int[] Triangles;
	}
}
