/*
 * Turns one lowercased definition line into an IdeData holding an id, model file, texture
 * dictionary file, one draw distance and render flags. The level of detail is chosen from the
 * model name's prefix. Both factory methods read only the first five fields and ignore any others.
 */
using System;
using System.Globalization;
using GtaToFps.Utils;

namespace GtaToFps.Importer.GtaSanAndreas
{
	public class IdeParser : IdeData
	{
		public static IdeData CreateObject(string text, string sourceFilename)
		{
			string[] parsed = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);
			IdeData data = new IdeData();
			data.Id = int.Parse(parsed[0]);
			data.DffName = (parsed[1] + ".dff").ToLower();
			data.TexdictName = (parsed[2] + ".txd").ToLower();
			data.DrawDistances = new float[1];
			// The invariant culture makes a distance such as 300.5 parse the same way under any
			// system locale.
			data.DrawDistances[0] = float.Parse(parsed[3], CultureInfo.InvariantCulture);
			data.RenderFlags = int.Parse(parsed[4]);
			data.Lod = GtaToFps.Data.Scenery.Lod.High;
			// A name such as "lodtower.dff" becomes Medium. "islandlodx.dff" does not start with
			// "lod", so it reaches the Low test. Anything else stays High.
			if (data.DffName.StartsWith("lod"))
			{
				data.Lod = GtaToFps.Data.Scenery.Lod.Medium;
			}
			else if (data.DffName.StartsWith("islandlod"))
			{
				data.Lod = GtaToFps.Data.Scenery.Lod.Low;
			}
			data.SourceFilename = sourceFilename;
			return data;
		}

		public static IdeData CreateTimedObject(string text, string sourceFilename)
		{
			string[] parsed = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);
			IdeData data = new IdeData();
			data.Id = int.Parse(parsed[0]);
			data.DffName = parsed[1] + ".dff";
			data.TexdictName = parsed[2] + ".txd";
			data.DrawDistances = new float[1];
			data.DrawDistances[0] = float.Parse(parsed[3], CultureInfo.InvariantCulture);
			data.RenderFlags = int.Parse(parsed[4]);
			data.Lod = GtaToFps.Data.Scenery.Lod.High;
			if (data.DffName.StartsWith("lod"))
			{
				data.Lod = GtaToFps.Data.Scenery.Lod.Medium;
			}
			else if (data.DffName.StartsWith("islandlod"))
			{
				data.Lod = GtaToFps.Data.Scenery.Lod.Low;
			}
			data.SourceFilename = sourceFilename;
			return data;
		}
	}
}
