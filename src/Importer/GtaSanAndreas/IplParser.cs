using System;
using System.Globalization;
using Microsoft.DirectX;
using GtaToFps.Data;
using static GtaToFps.Data.Scenery;

namespace GtaToFps.Importer.GtaSanAndreas
{
    /// <summary>
    /// Parses one San Andreas IPL instance line.
    /// </summary>
    class IplParser : IplData
    {
        public static IplData CreateInstance(string text)
        {
            // The line is lower-cased before splitting so the LOD prefix tests ignore case.
            // Fields: 0 id, 1 name, 3-5 position, 6-9 quaternion X Y Z W. The file is Z-up, so Y
            // and Z of the position and the quaternion are swapped, as in the other games.
            string[] parts = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);

            IplData iplData = new IplData();
            iplData.Id = Int32.Parse(parts[0]);

            Quaternion quaternion = new Quaternion();
            quaternion.X = Single.Parse(parts[6], CultureInfo.InvariantCulture);
            quaternion.Y = Single.Parse(parts[8], CultureInfo.InvariantCulture);
            quaternion.Z = Single.Parse(parts[7], CultureInfo.InvariantCulture);
            quaternion.W = Single.Parse(parts[9], CultureInfo.InvariantCulture);

            Vector3 translation = new Vector3();
            translation.X = Single.Parse(parts[3], CultureInfo.InvariantCulture);
            translation.Y = Single.Parse(parts[5], CultureInfo.InvariantCulture);
            translation.Z = Single.Parse(parts[4], CultureInfo.InvariantCulture);

            Vector3 scale = new Vector3(1.0f, 1.0f, 1.0f);
            iplData.Matrix = new Matrix();
            // Unit scale with no scaling or rotation centre, so the instance is rotated by the
            // quaternion and then translated.
            iplData.Matrix.Transform(Vector3.Empty, Quaternion.Identity, scale, Vector3.Empty, quaternion, translation);

            iplData.Lod = Lod.High;
            // Names starting with "lod" or "islandlod" become Medium; all others stay High.
            if (parts[1].StartsWith("lod"))
            {
                iplData.Lod = Lod.Medium;
            }
            else if (parts[1].StartsWith("islandlod"))
            {
                iplData.Lod = Lod.Medium;
            }

            return iplData;
        }
    }
}
