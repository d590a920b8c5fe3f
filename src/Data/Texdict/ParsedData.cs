/*
 * One texture's names, alpha flag and pixels; size and format fields default to -1.
 */
namespace GtaToFps.Data.Texdict
{
	public class ParsedData
	{
		public string TextureName;
		public string AlphaName;
		public bool HasAlpha;
		public int Width = -1;
		public int Height = -1;
		public int DxtFormat = -1;
		public int BitsPerPixel = -1;
		public uint[] Pixels;
	}
}
