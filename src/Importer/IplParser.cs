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

        protected static char[] _splitAt = new char[] { ',', ' ' };
    }
}

namespace GtaToFps.Importer.Gta3
{
    public class IplParser : IplData
    {
        public static IplData CreateInstance(string text)
        {
            // Fields are split on commas or spaces and lower-cased, so the name prefix checks
            // below ignore case. The layout is: 0 id, 1 model name, 2-4 position, 5-7 scale, 8-11
            // rotation.
            string[] lexigram = text.ToLower().Split(_splitAt, StringSplitOptions.RemoveEmptyEntries);
            IplData iplData = new IplData();

            iplData.Id = Int32.Parse(lexigram[0]);

            // The second and third values of each vector are swapped between the file and Y/Z. For
            // example, position "1, 2, 3" becomes (1, 3, 2), and rotation Y/Z are swapped the same
            // way.
            Vector3 scale = new Vector3(Single.Parse(lexigram[5], CultureInfo.InvariantCulture), 
                Single.Parse(lexigram[7], CultureInfo.InvariantCulture), Single.Parse(lexigram[6], CultureInfo.InvariantCulture));
            Quaternion rotation = new Quaternion();
            rotation.X = Single.Parse(lexigram[8], CultureInfo.InvariantCulture);
            rotation.Y = Single.Parse(lexigram[10], CultureInfo.InvariantCulture);
            rotation.Z = Single.Parse(lexigram[9], CultureInfo.InvariantCulture);
            rotation.W = Single.Parse(lexigram[11], CultureInfo.InvariantCulture);
            Vector3 position = new Vector3();
            position.X = Single.Parse(lexigram[2], CultureInfo.InvariantCulture);
            position.Y = Single.Parse(lexigram[4], CultureInfo.InvariantCulture);
            position.Z = Single.Parse(lexigram[3], CultureInfo.InvariantCulture);

            iplData.Matrix = new Matrix();
            iplData.Matrix.Transform(Vector3.Empty, Quaternion.Identity, scale, Vector3.Empty, rotation, position);

            // Names starting with "lod" or "islandlod" get Medium; all others get High.
            iplData.Lod = Lod.High;
            if (lexigram[1].StartsWith("lod"))
            {
                iplData.Lod = Lod.Medium;
            }
            else if (lexigram[1].StartsWith("islandlod"))
            {
                iplData.Lod = Lod.Medium;
            }

            return iplData;
        }
    }
}
