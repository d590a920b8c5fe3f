/*
 * Turns one text line of placement data into an IplData that holds an object id, a world transform
 * built from position, scale and rotation, and a level of detail taken from the model name.
 */
using System;
using System.Globalization;
using Microsoft.DirectX;
using static GtaToFps.Data.Scenery;

namespace GtaToFps.Importer
{
    public class IplData
    {
        public int Id;
        public Matrix Matrix;
        public Lod Lod;

        /// <summary>
        /// Fields may be separated by commas, spaces or both, because empty pieces are dropped.
        /// </summary>
        protected static char[] _splitAt = new char[] { ',', ' ' };
    }
}

namespace GtaToFps.Importer.Gta3
{
    public class IplParser : IplData
    {
        public static IplData CreateInstance(string text)
        {
            // Lowercasing makes the lod prefix tests below case-insensitive.
            string[] fields = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);
            IplData iplData = new IplData();

            iplData.Id = Int32.Parse(fields[0]);

            // In each triple of values, the second and third are swapped into Y and Z: a position
            // of 10, 20, 30 in the text becomes X 10, Y 30, Z 20.
            Vector3 scale = new Vector3(Single.Parse(fields[5], CultureInfo.InvariantCulture), 
                Single.Parse(fields[7], CultureInfo.InvariantCulture), Single.Parse(fields[6], CultureInfo.InvariantCulture));
            Quaternion rotation = new Quaternion();
            rotation.X = Single.Parse(fields[8], CultureInfo.InvariantCulture);
            rotation.Y = Single.Parse(fields[10], CultureInfo.InvariantCulture);
            rotation.Z = Single.Parse(fields[9], CultureInfo.InvariantCulture);
            rotation.W = Single.Parse(fields[11], CultureInfo.InvariantCulture);
            Vector3 position = new Vector3();
            position.X = Single.Parse(fields[2], CultureInfo.InvariantCulture);
            position.Y = Single.Parse(fields[4], CultureInfo.InvariantCulture);
            position.Z = Single.Parse(fields[3], CultureInfo.InvariantCulture);

            iplData.Matrix = new Matrix();
            iplData.Matrix.Transform(Vector3.Empty, Quaternion.Identity, scale, Vector3.Empty, rotation, position);

            iplData.Lod = Lod.High;
            // Names starting with "lod" or "islandlod" get Medium, and every other name stays
            // High.
            if (fields[1].StartsWith("lod"))
            {
                iplData.Lod = Lod.Medium;
            }
            else if (fields[1].StartsWith("islandlod"))
            {
                iplData.Lod = Lod.Medium;
            }

            return iplData;
        }
    }
}
