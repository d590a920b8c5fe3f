/*
 * Checks the ide line parsers of two games and IdeMngr, which reads a game's ide files into an
 * array indexed by object id. The file tests write a dat file and an ide file into a TempFolder,
 * then build IdeMngr from a loader over that dat file, an empty ResourceMngr, a progress worker
 * and a list that collects error messages. Worker is shared with the other test classes that build
 * loaders and managers.
 */
using System.Collections;
using System.ComponentModel;
using GtaToFps.Data;
using GtaToFps.Exceptions;
using GtaToFps.Importer;
using GtaToFps.Importer.Gta3;
using GtaToFps.Settings;
using GtaToFps.Tests.Helpers;
using Xunit;
using SaIdeParser = GtaToFps.Importer.GtaSanAndreas.IdeParser;

namespace GtaToFps.Tests.Rules
{
    /// <summary>
    /// Ide lines and files: the parsers of each game and IdeMngr.
    /// </summary>
    public class DefinitionTests
    {
        /// <summary>
        /// WorkerReportsProgress is set because BackgroundWorker.ReportProgress throws
        /// InvalidOperationException when it is off.
        /// </summary>
        public static BackgroundWorker Worker()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            return worker;
        }

        [Fact]
        public void Gta3ObjectLineGivesItsFields()
        {
            // Names are lowered and given .dff and .txd endings; the count column (2) is followed
            // by that many draw distances, 300 and 150, and the last column becomes the render
            // flags.
            IdeData data = IdeParser.CreateObject("100, AbcHouse, CityTex, 2, 300, 150, 4", "a.ide");
            Assert.Equal(100, data.Id);
            Assert.Equal("abchouse.dff", data.DffName);
            Assert.Equal("citytex.txd", data.TexdictName);
            Assert.Equal(new[] { 300f, 150f }, data.DrawDistances);
            Assert.Equal(4, data.RenderFlags);
            Assert.Equal(Scenery.Lod.High, data.Lod);
            Assert.Equal("a.ide", data.SourceFilename);
            // A count of 2 with only one distance before the flags leaves six columns, which
            // throws DataFile.
            Assert.Throws<DataFile>(() => IdeParser.CreateObject("101, short, city, 2, 100, 0", "a.ide"));
        }

        [Fact]
        public void SanAndreasObjectLineHasOneDrawDistance()
        {
            // A space-separated line also parses; here the single draw distance 299 comes right
            // after the texture name.
            IdeData data = SaIdeParser.CreateObject("100 abchouse city 299 4 9", "b.ide");
            Assert.Equal(new[] { 299f }, data.DrawDistances);
            Assert.Equal(4, data.RenderFlags);
            Assert.Equal("city.txd", data.TexdictName);
        }

        [Fact]
        public void LodLevelFollowsTheName()
        {
            // A name like lodhouse gives Medium and one like islandlodsea gives Low, for plain and
            // timed objects in both parsers; the timed lines carry two extra columns, 5 and 20.
            Assert.Equal(Scenery.Lod.Medium, IdeParser.CreateObject("1, lodhouse, t, 1, 9, 0", "").Lod);
            Assert.Equal(Scenery.Lod.Low, IdeParser.CreateTimedObject("1, islandlodsea, t, 1, 9, 0, 5, 20", "").Lod);
            Assert.Equal(Scenery.Lod.Medium, SaIdeParser.CreateTimedObject("1, lodhouse, t, 9, 0, 5, 20", "").Lod);
            Assert.Equal(Scenery.Lod.Low, SaIdeParser.CreateObject("1, islandlodsea, t, 9, 0", "").Lod);
        }

        [Fact]
        public void IdeMngrReportsBadLinesWithFileAndLineAndReadsOn()
        {
            using (TempFolder folder = new TempFolder("data/gta3.dat", "", "data/maps/gta3.ide",
                "objs\n# a comment\n\n100, abchouse, city, 1, 300, 0\n101, short, city, 2, 100, 0\n" +
                "tobj\n102, timed, city, 1, 100, 0, 5, 20\nend\n"))
            {
                ArrayList messages = new ArrayList();
                IdeMngr ide = new IdeMngr(new Gta3Loader(new GameInput(Project.Game.Gta3, "", folder.Root + "data/gta3.dat")),
                    new ResourceMngr(new Resource[0]), Worker(), 1, messages);

                Assert.Equal(new[]
                {
                    "data/maps/gta3.ide @line 5 = Invalid ide entry (101, short, city, 2, 100, 0)",
                    "data/maps/gta3.ide @line 5 = No end clause for section (Objects)",
                }, messages.ToArray());
                // Items holds the highest id plus one slots (102 + 1 = 103); the bad line leaves
                // slot 101 null while reading goes on to the timed object in the next section.
                Assert.Equal(103, ide.Items.Length);
                Assert.Equal("abchouse.dff", ide.Items[100].Data.DffName);
                Assert.Null(ide.Items[101]);
                Assert.Equal("timed.dff", ide.Items[102].Data.DffName);
            }
        }

        [Fact]
        public void LinkLodsPairsNamesThatMatchAfterTheirFirstThreeLetters()
        {
            using (TempFolder folder = new TempFolder("data/gta3.dat", "", "data/maps/gta3.ide",
                "objs\n1, abchouse, t, 1, 300, 0\n2, tree, t, 1, 300, 0\n3, lodhouse, t, 1, 300, 0\nend\n"))
            {
                IdeMngr ide = new IdeMngr(new Gta3Loader(new GameInput(Project.Game.Gta3, "", folder.Root + "data/gta3.dat")),
                    new ResourceMngr(new Resource[0]), Worker(), 1, new ArrayList());

                // abchouse and lodhouse both read house after their first three letters, so each
                // is the other's LodPartner; tree matches nothing.
                Assert.Same(ide.Items[3], ide.Items[1].LodPartner);
                Assert.Same(ide.Items[1], ide.Items[3].LodPartner);
                Assert.Null(ide.Items[2].LodPartner);
            }
        }
    }
}
