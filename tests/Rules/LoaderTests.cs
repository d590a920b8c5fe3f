/*
 * Checks GenericLoader, which links ipl placements to ide definitions and groups them into Scenery
 * objects, and the order Scenery.AddModel keeps. The loader test writes an empty archive
 * directory, a dat naming one ipl, an ide and that ipl, builds the loader and flattens each
 * scenery into its model file names, then checks each model's visibility range and placement.
 */
using System.Collections;
using System.IO;
using System.Linq;
using GtaToFps.Data;
using GtaToFps.Importer;
using GtaToFps.Importer.Gta3;
using GtaToFps.Settings;
using GtaToFps.Tests.Helpers;
using Xunit;
using Model = GtaToFps.Data.Model;

namespace GtaToFps.Tests.Rules
{
    /// <summary>
    /// GenericLoader: linking placements to definitions and grouping them into scenery.
    /// </summary>
    public class LoaderTests
    {
        private static string Place(int id, string name, int x)
        {
            // Columns: id, name, position x, y and z, scale 1, 1, 1 and the identity rotation 0,
            // 0, 0, 1; only x varies between placements.
            return id + ", " + name + ", " + x + ", 0, 0, 1, 1, 1, 0, 0, 0, 1\n";
        }

        [Fact]
        public void PlacementsAreLinkedAndGroupedWithTheirLods()
        {
            using (TempFolder folder = new TempFolder("models/gta3.dir", "",
                "data/gta3.dat", "IPL DATA\\MAPS\\A.IPL\n",
                "data/maps/gta3.ide", "objs\n10, abchouse, t, 1, 300, 0\n11, lodhouse, t, 1, 2000, 0\n12, tree, t, 2, 100, 50, 4\n" +
                    "30, lodlonely, t, 1, 2000, 0\nend\n",
                "data/maps/a.ipl", "inst\n" + Place(5, "undefined", 0) + Place(12, "tree", 0) + Place(12, "tree", 0) +
                    Place(10, "abchouse", 0) + Place(10, "abchouse", 100) + Place(11, "lodhouse", 1) +
                    Place(30, "lodlonely", 500) + "end\n"))
            {
                GenericLoader loader = new GenericLoader(new Gta3Loader(new GameInput(Project.Game.Gta3, "", folder.Root + "data/gta3.dat")),
                    DefinitionTests.Worker(), new ArrayList());

                // Four sceneries come out and the undefined id 5 yields none. The tree's two
                // models are its draw distances 50 and 100, squared to 2500 and 10000. lodhouse at
                // x 1 pairs with the house at x 0, not the one at 100, while lodlonely stays
                // unpaired and gets VisibilityMin 10000, which is 100 squared.
                Model.Base[][] scenery = loader.SceneryColl.Cast<Scenery>().Select(s => s.Models.Cast<Model.Base>().ToArray()).ToArray();
                Assert.Equal(new[] { "tree tree", "abchouse lodhouse", "abchouse", "lodlonely" },
                    scenery.Select(models => string.Join(" ", models.Select(m => m.DisplayData.Filename.Replace(".dff", "")))).ToArray());

                // One model per draw distance, nearest first, squared; flag 4 marks alpha.
                Assert.Equal(new[] { 2500f, 10000f }, scenery[0].Select(m => m.VisibilityMax).ToArray());
                Assert.True(scenery[0][0].HasAlpha);
                // The lod is paired with the one house near it.
                Assert.Equal(1f, scenery[1][1].Matrix.M41);
                // A medium lod standing alone is drawn only from 100 units out.
                Assert.Equal(new[] { 0f, 0f, 10000f }, new[] { scenery[1][1].VisibilityMin, scenery[2][0].VisibilityMin, scenery[3][0].VisibilityMin });
            }
        }

        [Fact]
        public void AddModelOrdersByLodThenDrawDistance()
        {
            // Models are ordered High before Medium, then by ascending VisibilityMax: 50, 100,
            // 100, then the Medium at 10. The two High models at 100 keep their insertion order, 1
            // before 3.
            Scenery scenery = new Scenery();
            Model.Base[] models = new Model.Base[4];
            Scenery.Lod[] lods = { Scenery.Lod.Medium, Scenery.Lod.High, Scenery.Lod.High, Scenery.Lod.High };
            float[] distances = { 10, 100, 50, 100 };
            for (int i = 0; i < 4; i++)
            {
                models[i] = new Model.Base(null, null, null, i, lods[i]);
                models[i].VisibilityMax = distances[i];
                scenery.AddModel(models[i]);
            }

            Assert.Equal(new[] { models[2], models[1], models[3], models[0] }, scenery.Models.Cast<Model.Base>().ToArray());
        }
    }
}
