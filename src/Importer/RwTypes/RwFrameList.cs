/*
 * The constructor passes Children and OnDataChunk to header.RecurseChildren. OnDataChunk reads an
 * int32 count and then that many RwFrameListData records in sequence, and Frames stays null until
 * it runs.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
	/// <summary>
	/// Summary description for RwFrameList.
	/// </summary>
	class RwFrameList : RwBase
	{
		public RwFrameListData[] Frames;

		public RwFrameList(FastBinaryReader reader, RwHeader header)
		{
			header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
		}

		private void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
		{
			Frames = new RwFrameListData[reader.ReadInt32()];
			for (int i = 0; i < Frames.Length; i++)
			{
				Frames[i] = new RwFrameListData(reader);
			}
		}
	}
}
