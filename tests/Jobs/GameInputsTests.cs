/*
 * Drives the input-paths dialog of the running app. One test edits the list and checks that OK
 * saves it for the next start. The other plants a registry entry, presses Guess, and checks that
 * Cancel leaves the inputs and the settings file untouched. Both depend on the registry having
 * been redirected to a temporary folder before any registry access in the class.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GtaToFps.Data;
using GtaToFps.Settings;
using GtaToFps.Tests.Helpers;
using Microsoft.Win32;
using Xunit;

namespace GtaToFps.Tests.Jobs
{
    public class GameInputsTests
    {
        /// <summary>
        /// Mono keeps the registry in files; the tests' own folder stands in for the machine's.
        /// </summary>
        private static readonly string _registry = Path.Combine(Path.GetTempPath(), "gtatofps_registry_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The static field initializer runs before this body, so the path is ready here; this runs
        /// once, before the first test in the class touches Registry, and the variable then holds
        /// for the whole process.
        /// </summary>
        static GameInputsTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", _registry);
        }

        [Fact]
        public void OkSavesTheEditedInputsThatTheNextStartReads()
        {
            App.Run(app =>
            {
                app.OnDialog("SetInputGtaPathsForm", form =>
                {
                    ListView list = App.Get<ListView>(form, "inputGameListView");
                    // The dialog starts with three inputs; the added Vice City entry becomes row
                    // 3, which is then selected and edited.
                    Assert.Equal(3, list.Items.Count);
                    App.Get<ToolStripMenuItem>(form, "addGtaViceCityModeToolStripMenuItem").PerformClick();
                    list.Items[3].Selected = true;
                    App.Get<TextBox>(form, "modNameTextBox").Text = "Neon";
                    App.Get<TextBox>(form, "gameLocationTextBox").Text = "/tmp/vc/data/gta_vc.dat";
                    App.Get<ComboBox>(form, "gameStateComboBox").SelectedItem = "Available";
                    // Removing row 0 afterwards shifts the new entry to index 2, where the
                    // assertions below look for it.
                    list.Items[0].Selected = true;
                    App.Get<ToolStripMenuItem>(form, "removeModToolStripMenuItem").PerformClick();
                    App.Click(form, "OK");
                });
                app.Menu("Settings", "Set Input Gta Paths...");
                app.Form.Close();

                // A fresh form stands for the next start and must read back the inputs that OK
                // saved.
                app.Form = new GtaToFpsForm();
                GameInput[] inputs = Mngr.GameInputs.Cast<GameInput>().ToArray();
                Assert.Equal(new[] { Project.Game.GtaViceCity, Project.Game.GtaSanAndreas, Project.Game.GtaViceCity }, inputs.Select(i => i.Type).ToArray());
                Assert.Equal("Neon", inputs[2].Name);
                Assert.Equal("/tmp/vc/data/gta_vc.dat", inputs[2].DatFile);
                Assert.True(inputs[2].IsAvailable);
                // Only the new input is marked Available, and the New Project menu is expected to
                // list just that one.
                Assert.Equal(new[] { "Gta: Vice City (Neon)" },
                    app.MenuItem("File", "New Project").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            });
        }

        [Fact]
        public void GuessReadsTheGamesInstallFolderAndCancelKeepsTheInputs()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\{4B35F00C-E63D-40DC-9839-DF15A33EAC46}");
            key.SetValue("InstallLocation", @"C:\Games\Vice City");
            key.Close();
            // Confirms that the key was written under the redirected folder.
            Assert.NotEmpty(Directory.GetFiles(_registry, "values.xml", SearchOption.AllDirectories));

            App.Run(app =>
            {
                string[] guessed = null;
                app.OnDialog("SetInputGtaPathsForm", form =>
                {
                    ListView list = App.Get<ListView>(form, "inputGameListView");
                    // Guess is pressed with each of the first two rows selected in turn.
                    foreach (int row in new[] { 0, 1 })
                    {
                        list.Items[row].Selected = true;
                        App.Click(form, "Guess");
                    }
                    guessed = list.Items.Cast<ListViewItem>().Take(2).SelectMany(i => new[] { i.SubItems[2].Text, i.SubItems[3].Text }).ToArray();
                    App.Click(form, "Cancel");
                });
                app.Menu("Settings", "Set Input Gta Paths...");

                // Row 0 is expected to stay empty and Not Available. Row 1 should get the install
                // location lower-cased, with forward slashes and data/gta_vc.dat appended.
                Assert.Equal(new[] { "", "Not Available", "c:/games/vice city/data/gta_vc.dat", "Available" }, guessed);
                // Cancel discards the guess: the stored input keeps its empty dat file and no
                // settings file is written.
                Assert.Equal("", ((GameInput)Mngr.GameInputs[1]).DatFile);
                Assert.False(File.Exists(Application.StartupPath + "/gta_to_fps_settings.xml"));
            });
        }
    }
}
