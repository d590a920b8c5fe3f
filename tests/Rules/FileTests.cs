/*
 * Checks the file helpers a game load starts from: DatMngr collects matching entries from a dat
 * file, Dirs reads an archive directory into resources, GameInput finds the game folder and Neaten
 * normalises paths. The file tests write their inputs into a TempFolder and pass the shared
 * progress worker where one is needed.
 */
using System.IO;
using System.Text;
using GtaToFps.Data;
using GtaToFps.Importer;
using GtaToFps.Importer.Gta3;
using GtaToFps.Settings;
using GtaToFps.Tests.Helpers;
using GtaToFps.Utils;
using Xunit;

namespace GtaToFps.Tests.Rules
{
    /// <summary>
    /// Dat files, archive directories, game folders and path neatening.
    /// </summary>
    public class FileTests
    {
        [Fact]
        public void DatMngrAppendsTheMatchingLinesNamesAfterTheGivenOnes()
        {
            // The keyword match ignores case and the line starting with # is skipped; the given
            // names come first and every name comes back lowered with forward slashes.
            using (TempFolder folder = new TempFolder("gta3.dat", "# IDE not this\nIDE DATA\\MAPS\\A.IDE\nipl data\\maps\\a.ipl\nide data/maps/b.ide\n"))
            {
                Assert.Equal(new[] { "data/maps/gta3.ide", "data/maps/a.ide", "data/maps/b.ide" },
                    new DatMngr(folder.Root + "gta3.dat").AppendEntries("IDE", new[] { "DATA\\maps\\gta3.ide" }));
                // A dat file that does not exist throws FileNotFoundException.
                Assert.Throws<FileNotFoundException>(() => new DatMngr(folder.Root + "none.dat").AppendEntries("ide", new string[0]));
            }
        }

        [Fact]
        public void DirsReadsTheArchiveDirectoryAfterTheForcedEntries()
        {
            using (TempFolder folder = new TempFolder("data/gta3.dat", ""))
            {
                // Each entry is two ints and then a 24-byte name cut at its null; the ints become
                // offset and length in 2048-byte blocks, so 3 and 2 give 6144 and 4096.
                byte[] dir = RwFiles.Bytes(w =>
                {
                    w.Write(3); w.Write(2); w.Write(Encoding.ASCII.GetBytes("House.DFF\0".PadRight(24, 'x')));
                    w.Write(5); w.Write(1); w.Write(Encoding.ASCII.GetBytes("generic.txd\0".PadRight(24, 'x')));
                });
                Directory.CreateDirectory(folder.Root + "models");
                File.WriteAllBytes(folder.Root + "models/gta3.dir", dir);

                Dirs dirs = new Dirs(new Gta3Loader(new GameInput(Project.Game.Gta3, "", folder.Root + "data/gta3.dat")), DefinitionTests.Worker(), 0);

                // Two directory entries give three resources. generic.txd resolves to a loose file
                // in the models folder, not to gta3.img.
                Assert.Equal(3, dirs.Resources.Length);
                // Lookup is by lowered name, so House.DFF is found as house.dff.
                Resource house = dirs.GetDirEntry("house.dff");
                Assert.Equal(new[] { 3 * 2048, 2 * 2048 }, new[] { house.Offset, house.Length });
                Assert.Equal(folder.Root + "/models/gta3.img", house.ParentFilename);
                Assert.Equal(folder.Root + "/models/generic.txd", dirs.GetDirEntry("generic.txd").ParentFilename);
            }
        }

        [Fact]
        public void GameDirIsTheFolderAboveTheDatFiles()
        {
            // GameDir is the folder above the one holding the dat file; a bare file name gives an
            // empty string.
            Assert.Equal("/games/gta3/", new GameInput(Project.Game.Gta3, "", "/games/gta3/data/gta3.dat").GameDir);
            Assert.Equal("", new GameInput(Project.Game.Gta3, "", "gta3.dat").GameDir);
        }

        [Fact]
        public void NeatenLowersCaseAndTurnsSlashes()
        {
            // Filename lowers case and turns backslashes into slashes; Dir does the same and adds
            // a trailing slash only where one is missing; StandardFilename turns the slashes back.
            Assert.Equal("c:/games/gta3/data/gta3.dat", Neaten.Filename("C:\\Games\\GTA3\\data/gta3.DAT"));
            Assert.Equal("c:/games/", Neaten.Dir("C:\\Games"));
            Assert.Equal("c:/games/", Neaten.Dir("c:/games/"));
            Assert.Equal("c:\\games\\a.dat", Neaten.StandardFilename("c:/games/a.dat"));
        }
    }
}
