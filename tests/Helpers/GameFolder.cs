using System;
using System.Collections.Generic;
using System.IO;
using GtaToFps.Data;
using GtaToFps.Importer.GtaSanAndreas;
using GtaToFps.Settings;

namespace GtaToFps.Tests.Helpers
{
    /// <summary>
    /// A small game folder in a temporary directory, laid out as each game's loader reads it: the
    /// dat file, models/gta3.dir and gta3.img (San Andreas: the directory inside the img),
    /// models/generic.txd, and ide and ipl files placing a house (2 triangles) with its lod (a
    /// strip of 3) and a pane of glass (4, with alpha), with one bad line that the parsers report.
    /// Seen from the starting camera the house is past its draw distance of 300, so its lod shows.
    /// </summary>
    public class GameFolder : TempFolder
    {
        public readonly GameInput GameInput;

        /// <summary>
        /// The bad line of the game's ide or ipl file; San Andreas has none.
        /// </summary>
        public readonly string BadLine;

        public static readonly Dictionary<string, TestModel> Models = new Dictionary<string, TestModel>
        {
            { "abchouse.dff", new TestModel { Positions = new float[] { 0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0 },
                Colors = new int[] { -1, -1, -1, -1 }, Uvs = new float[] { 0, 0, 1, 0, 1, 1, 0, 1 },
                Indices = new[] { new[] { 0, 1, 2, 0, 2, 3 } }, Textures = new[] { "wall" } } },
            { "lodhouse.dff", new TestModel { Positions = new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0, 1, 1, 0, 2, 1, 0 },
                Indices = new[] { new[] { 0, 1, 2, 3, 4 } }, Textures = new string[] { null }, IsTriStrip = true } },
            { "glass.dff", new TestModel { Positions = new float[] { 0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0, 2, 1, 0 },
                Uvs = new float[10], Indices = new[] { new[] { 0, 1, 2, 0, 2, 3, 1, 4, 2, 2, 4, 3 } }, Textures = new[] { "window" } } },
        };

        public GameFolder(Project.Game game)
        {
            Directory.CreateDirectory(Root + "models");

            short version = game == Project.Game.Gta3 ? (short)2048 : game == Project.Game.GtaViceCity ? (short)3074 : (short)6147;
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            foreach (KeyValuePair<string, TestModel> model in Models)
            {
                model.Value.Version = version;
                files.Add(model.Key, RwFiles.Dff(model.Value));
            }
            files.Add("city.txd", RwFiles.Txd(new TestTexture { Name = "wall", Data = new byte[16] }));
            File.WriteAllBytes(Root + "models/generic.txd", RwFiles.Txd(new TestTexture { Name = "window", Data = new byte[16] }));

            string ide = "objs\n100, abchouse, city, 1, 300, 0\n101, lodhouse, city, 1, 2000, 0\n102, glass, city, 1, 300, 4\n";
            byte[] img, dir;
            switch (game)
            {
                case Project.Game.Gta3:
                    BadLine = "103, short, city, 2, 100, 0";
                    Write("data/gta3.dat", "# maps\nIPL DATA\\MAPS\\CITY.IPL\n");
                    Write("data/maps/gta3.ide", ide + BadLine + "\nend\n");
                    Write("data/maps/city.ipl", Ipl(""));
                    break;
                case Project.Game.GtaViceCity:
                    BadLine = "102, glass, 0, 0, 0";
                    Write("data/gta_vc.dat", "IDE DATA\\MAPS\\CITY.IDE\nIPL DATA\\MAPS\\CITY.IPL\n");
                    Write("data/maps/city.ide", ide + "end\n");
                    Write("data/maps/city.ipl", Ipl("0, ").Replace("end", BadLine + "\nend"));
                    break;
                default:
                    Write("data/gta.dat", "");
                    GtaSanAndreasLoader loader = new GtaSanAndreasLoader(new GameInput(game, "", Root + "data/gta.dat"));
                    foreach (string name in loader.IdeListSourceFilenames()) Write(loader.IdeGetFullFilename(name), "");
                    foreach (string name in loader.IplListSourceFilenames()) Write(loader.IplGetFullFilename(name), "");
                    Write("data/maps/LA/LAn.ide", "objs\n100, abchouse, city, 300, 0\n101, lodhouse, city, 2000, 0\n102, glass, city, 300, 4\nend\n");
                    Write("data/maps/LA/LAn.ipl", "inst\n100, abchouse, 0, 0, 20, 0, 0, 0, 0, 1, -1\n101, lodhouse, 0, 0, 20, 0, 0, 0, 0, 1, -1\n102, glass, 0, 0, -200, 0, 0, 0, 0, 1, -1\nend\n");
                    break;
            }
            if (game != Project.Game.GtaSanAndreas)
            {
                RwFiles.Archive(files, 0, out img, out dir);
                File.WriteAllBytes(Root + "models/gta3.dir", dir);
            }
            else
            {
                RwFiles.Archive(files, 1, out img, out dir);
                byte[] header = RwFiles.Bytes(w => { w.Write(0x32524556); w.Write(files.Count); w.Write(dir); });
                Array.Resize(ref header, 2048);
                img = RwFiles.Bytes(w => { w.Write(header); w.Write(img); });
            }
            File.WriteAllBytes(Root + "models/gta3.img", img);

            string datFile = game == Project.Game.Gta3 ? "gta3.dat" : game == Project.Game.GtaViceCity ? "gta_vc.dat" : "gta.dat";
            GameInput = new GameInput(game, "Test", Root + "data/" + datFile);
            GameInput.IsAvailable = true;
        }

        /// <summary>
        /// Gta 3 and Vice City placements; Vice City has an interior column after the name.
        /// </summary>
        private static string Ipl(string interior)
        {
            string line = "{0}, {1}, " + interior + "0, {2}, 0, 1, 1, 1, 0, 0, 0, 1\n";
            return "inst\n" + string.Format(line, 100, "abchouse", 20) + string.Format(line, 101, "lodhouse", 20)
                + string.Format(line, 102, "glass", -200) + "end\n";
        }

        private void Write(string path, string text)
        {
            if (!path.StartsWith("/")) path = Root + path;
            path = path.Replace('\\', '/');
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
