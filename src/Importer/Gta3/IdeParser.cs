/*
 * Turns one comma- or space-separated IDE text line into an IdeData. The line is lowercased first,
 * so the "lod" and "islandlod" prefix tests ignore the case of the input. The fields are id, model
 * name, texture dictionary name, a count N, N draw distances, then render flags. For example,
 * "1000, Road01, Roads, 1, 150, 0" gives Id 1000, road01.dff, roads.txd, DrawDistances {150},
 * RenderFlags 0 and Lod High. Names starting with "lod" get Medium; "islandlod" does not start
 * with "lod", so it reaches the Low branch.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using GtaToFps.Exceptions;
using GtaToFps.Data;
using GtaToFps.Importer.RwPlugins;

namespace GtaToFps.Importer.Gta3
{
    public class IdeParser : IdeData
    {
        public static IdeData CreateObject(string text, string sourceFilename)
        {
            string[] param = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);

            IdeData rtn    = new IdeData();
            rtn.Id         = int.Parse(param[0]);
            rtn.DffName    = param[1] + ".dff";
            rtn.TexdictName = param[2] + ".txd";
            int num        = int.Parse(param[3]);
            rtn.DrawDistances = new float[num];
            // Render flags sit at index 4+num, so the line needs num <= Length-5. In the example,
            // Length is 6 and num is 1, which passes.
            if(num > param.Length-5)
                throw new DataFile();
            for(int n=0; n<num; n++)
                rtn.DrawDistances[n] = float.Parse(param[4+n], CultureInfo.InvariantCulture);
            rtn.RenderFlags= int.Parse(param[4+num]);
            rtn.Lod        = Scenery.Lod.High;
            if     (rtn.DffName.StartsWith("lod"))       rtn.Lod = Scenery.Lod.Medium;
            else if(rtn.DffName.StartsWith("islandlod")) rtn.Lod = Scenery.Lod.Low;
            rtn.SourceFilename = sourceFilename;
            return rtn;
        }

        public static IdeData CreateTimedObject(string text, string sourceFilename)
        {
            // Parsed like CreateObject; any fields after the render flags are not read.
            string[] param = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);

            IdeData rtn    = new IdeData();
            rtn.Id         = int.Parse(param[0] );
            rtn.DffName     = param[1] + ".dff";
            rtn.TexdictName = param[2] + ".txd";
            int num        = int.Parse(param[3]);
            rtn.DrawDistances = new float[num];
            for(int n=0; n<num; n++)
                rtn.DrawDistances[n] = float.Parse(param[4+n], CultureInfo.InvariantCulture);
            rtn.RenderFlags= int.Parse(param[4+num]);
            rtn.Lod        = Scenery.Lod.High;
            if     (rtn.DffName.StartsWith("lod"))       rtn.Lod = Scenery.Lod.Medium;
            else if(rtn.DffName.StartsWith("islandlod")) rtn.Lod = Scenery.Lod.Low;
            rtn.SourceFilename = sourceFilename;
            return rtn;
        }
    }
}
