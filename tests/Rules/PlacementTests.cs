/*
 * Checks each game's ipl instance parser, which turns a line into an IplData with an id, a lod
 * level read from the name and a placement matrix, and IplMngr, which reads the inst sections of
 * the ipl files a dat file lists. Place sends a point through a matrix and Near compares to four
 * decimal places, so the tests judge each matrix by where it takes the origin and the unit axes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using GtaToFps.Data;
using GtaToFps.Exceptions;
using GtaToFps.Importer;
using GtaToFps.Importer.GtaViceCity;
using GtaToFps.Settings;
using GtaToFps.Tests.Helpers;
using Microsoft.DirectX;
using Xunit;
using Gta3IplParser = GtaToFps.Importer.Gta3.IplParser;
using SaIplParser = GtaToFps.Importer.GtaSanAndreas.IplParser;

namespace GtaToFps.Tests.Rules
{
    /// <summary>
    /// Ipl lines and files: each game's parser builds the placement matrix, IplMngr reports bad
    /// lines.
    /// </summary>
    public class PlacementTests
    {
        private static Vector4 Place(Matrix matrix, float x, float y, float z)
        {
            // Vector3.Transform applies the whole 4x4 matrix, translation included, and returns a
            // Vector4.
            return Vector3.Transform(new Vector3(x, y, z), matrix);
        }

        private static void Near(float[] expected, Vector4 actual)
        {
            Assert.Equal(expected[0], actual.X, 4);
            Assert.Equal(expected[1], actual.Y, 4);
            Assert.Equal(expected[2], actual.Z, 4);
        }

        [Fact]
        public void Gta3PlacementSwapsYAndZOfPositionScaleAndRotation()
        {
            // Rotation columns 0, 0, √0.5, √0.5 form a unit quaternion for a quarter turn.
            float half = (float)Math.Sqrt(0.5);
            // The mixed-case name LodThing still reads as a Medium lod.
            IplData data = Gta3IplParser.CreateInstance(string.Format("7, LodThing, 10, 20, 30, 1, 2, 3, 0, 0, {0}, {0}", half));

            Assert.Equal(7, data.Id);
            Assert.Equal(Scenery.Lod.Medium, data.Lod);
            // The origin lands on the position with y and z swapped: (10, 20, 30) becomes (10, 30,
            // 20).
            Near(new[] { 10f, 30f, 20f }, Place(data.Matrix, 0, 0, 0));
            // Scale (1, 3, 2) after the swap, then a quarter turn about Y.
            Near(new[] { 10f, 30f, 19f }, Place(data.Matrix, 1, 0, 0));
            // Y is the turn's axis, so unit y is only scaled by 3 and reaches 33; unit z is scaled
            // by 2 and turned onto x, reaching 12.
            Near(new[] { 10f, 33f, 20f }, Place(data.Matrix, 0, 1, 0));
            Near(new[] { 12f, 30f, 20f }, Place(data.Matrix, 0, 0, 1));

            // Dotted decimals read the same under a culture whose decimal separator is a comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The finally block restores the thread's culture even when the assertion fails, so
            // later code on the thread parses under its own culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Near(new[] { 10.5f, 0f, 0f }, Place(Gta3IplParser.CreateInstance("1, thing, 10.5, 0, 0, 1, 1, 1, 0, 0, 0, 1").Matrix, 0, 0, 0));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ViceCityPlacementSkipsInteriorsAndNeedsThirteenColumns()
        {
            // The third column is the interior and 0 keeps the placement; with scale 2 and no
            // rotation, unit x goes from x 10 to 12.
            IplData data = IplParser.CreateInstance("7, thing, 0, 10, 20, 30, 2, 2, 2, 0, 0, 0, 1");
            Near(new[] { 12f, 30f, 20f }, Place(data.Matrix, 1, 0, 0));
            Assert.Equal(Scenery.Lod.High, data.Lod);
            // A non-zero interior gives null instead of a placement, and a line one column short
            // throws DataFile.
            Assert.Null(IplParser.CreateInstance("7, thing, 3, 10, 20, 30, 2, 2, 2, 0, 0, 0, 1"));
            Assert.Throws<DataFile>(() => IplParser.CreateInstance("7, thing, 0, 10, 20, 30, 2, 2, 2, 0, 0, 0"));
        }

        [Fact]
        public void SanAndreasPlacementSwapsYAndZOfPositionAndRotation()
        {
            float half = (float)Math.Sqrt(0.5);
            // This line has no scale columns: the swapped position follows the interior column and
            // the rotation follows the position, so unit z lands at x 11. Here islandlodx reads as
            // Medium, while the ide parsers give Low for islandlodsea.
            IplData data = SaIplParser.CreateInstance(string.Format("7, islandlodx, 0, 10, 20, 30, 0, 0, {0}, {0}, -1", half));
            // Position (10, 30, 20) after the swap, then a quarter turn about Y.
            Near(new[] { 10f, 30f, 19f }, Place(data.Matrix, 1, 0, 0));
            Near(new[] { 11f, 30f, 20f }, Place(data.Matrix, 0, 0, 1));
            Assert.Equal(Scenery.Lod.Medium, data.Lod);
        }

        [Fact]
        public void IplMngrReadsInstancesOnlyAndReportsBadLinesWithFileAndLine()
        {
            using (TempFolder folder = new TempFolder("data/gta_vc.dat", "IPL DATA\\MAPS\\A.IPL\n", "data/maps/a.ipl",
                "# placements\ncull\n1, 2, 3\nend\ninst\n\n7, thing, 0, 10, 20, 30, 2, 2, 2, 0, 0, 0, 1\n" +
                "8, thing, 0, 1, 2\n9, inside, 2, 10, 20, 30, 2, 2, 2, 0, 0, 0, 1\nend\n"))
            {
                ArrayList messages = new ArrayList();
                IplMngr ipl = new IplMngr(new GtaViceCityLoader(new GameInput(Project.Game.GtaViceCity, "", folder.Root + "data/gta_vc.dat")),
                    DefinitionTests.Worker(), 2, messages);

                Assert.Equal(new[] { 7 }, new[] { ((IplEntry)ipl.Items[0]).Data.Id });
                Assert.Single(ipl.Items);
                // This message carries the full path of the ipl file, while IdeMngr's carries the
                // path relative to the game folder.
                Assert.Equal(new[] { folder.Root + "data/maps/a.ipl @line 8 = Invalid Ipl Entry (8, thing, 0, 1, 2)" }, messages.ToArray());
            }
        }
    }
}
