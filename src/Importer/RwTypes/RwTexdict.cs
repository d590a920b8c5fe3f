/*
 * Passes Children and OnDataChunk to header.RecurseChildren. The data callback reads the int32
 * texture count, so TextureCount stays zero if the callback never runs.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
	/// <summary>
	/// Summary description for RwTexdict.
	/// </summary>
	class RwTexdict : RwBase
	{
		private int _textureCount;

		public int TextureCount { get { return _textureCount; } }

		public RwTexdict(FastBinaryReader reader, RwHeader header)
		{
			header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
		}

		private void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
		{
			_textureCount = reader.ReadInt32();
		}
	}
}
