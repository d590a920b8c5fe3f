/*
 * Parses one placement line into IplData, or returns null for an interior placement. The line is
 * lowercased and split into exactly 13 columns: id, name, interior flag, three position, three
 * scale and four rotation values. These are turned into a scale, rotate, then translate matrix.
 */
using System;
using System.Globalization;
using Microsoft.DirectX;

namespace GtaToFps.Importer.GtaViceCity
{
    public class IplParser : IplData
    {
        public static IplData CreateInstance(string text)
        {
            string[] cols = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);
            // Any other column count throws a DataFile exception.
            if (cols.Length != 3 + 9 + 1) throw new GtaToFps.Exceptions.DataFile();

            IplData iplData = new IplData();

            iplData.Id = int.Parse(cols[0]);
            
            // The interior flag is checked before the floats are parsed, so an interior line
            // returns null without its remaining columns being read.
            bool interior = int.Parse(cols[2]) != 0;
            if (interior) return null;

            // The second and third components are swapped in position, scale and rotation, which
            // exchanges the file's Y and Z axes. Floats are parsed with the invariant culture, so
            // '.' is always the decimal separator.
            Vector3 scale = new Vector3(
                float.Parse(cols[6], CultureInfo.InvariantCulture), float.Parse(cols[8], CultureInfo.InvariantCulture),
                float.Parse(cols[7], CultureInfo.InvariantCulture));
            Quaternion rotQuat = new Quaternion();
            rotQuat.X = float.Parse(cols[ 9], CultureInfo.InvariantCulture);
            rotQuat.Y = float.Parse(cols[11], CultureInfo.InvariantCulture);
            rotQuat.Z = float.Parse(cols[10], CultureInfo.InvariantCulture);
            rotQuat.W = float.Parse(cols[12], CultureInfo.InvariantCulture);

            Vector3 translate = new Vector3();
            translate.X = float.Parse(cols[3], CultureInfo.InvariantCulture);
            translate.Y = float.Parse(cols[5], CultureInfo.InvariantCulture);
            translate.Z = float.Parse(cols[4], CultureInfo.InvariantCulture);

            iplData.Matrix = new Matrix();
            iplData.Matrix.Transform(
                Vector3.Empty, Quaternion.Identity, scale,
                Vector3.Empty, rotQuat, translate);

            // Names starting with lod or islandlod (already lowercased) mark a medium LOD. Every
            // other name is high detail.
            iplData.Lod = Data.Scenery.Lod.High;
            if (cols[1].StartsWith("lod"))
            {
                iplData.Lod = Data.Scenery.Lod.Medium;
            }
            else if (cols[1].StartsWith("islandlod"))
            {
                iplData.Lod = Data.Scenery.Lod.Medium;
            }

            return iplData;
        }
    }
}
