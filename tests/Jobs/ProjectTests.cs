/*
 * Loads a GameFolder through File > New Project for each game and checks the panes, log and menus.
 * Further tests cover a load whose dat file is missing and a close that asks for confirmation.
 * Each test disposes its folder, which deletes the temporary directory.
 */
using System.IO;
using GtaToFps.Data;
using GtaToFps.UI.Commands;
using GtaToFps.Tests.Helpers;
using Xunit;

namespace GtaToFps.Tests.Jobs
{
    public class ProjectTests
    {
        [Theory]
        [InlineData(Project.Game.Gta3)]
        [InlineData(Project.Game.GtaViceCity)]
        [InlineData(Project.Game.GtaSanAndreas)]
        public void NewProjectFillsThePanesAndLogsTheBadLine(Project.Game game)
        {
            using (GameFolder folder = new GameFolder(game))
            {
                App.Run(app =>
                {
                    app.NewProject(folder);

                    Assert.Contains("Project loaded", app.Log);
                    Assert.Equal(2, app.Scenery.Items.Count);
                    // GameFolder's ide holds three objs entries; for Gta 3 the short fourth line
                    // is the bad one and adds no ide.
                    Assert.Equal(3, app.Ides.Items.Count);
                    // San Andreas has no bad line, so BadLine is null and the log check is
                    // skipped.
                    if (folder.BadLine != null)
                    {
                        Assert.Contains(folder.BadLine, app.Log);
                    }
                    Assert.True(app.MenuItem("View").Enabled);
                    Assert.True(app.MenuItem("File", "Close Project").Enabled);
                });
            }
        }

        [Fact]
        public void MissingDatFileLogsTheFailureAndKeepsRunning()
        {
            using (GameFolder folder = new GameFolder(Project.Game.GtaViceCity))
            {
                // Only the dat file is removed after the folder is built, so it alone makes the
                // load fail.
                File.Delete(folder.Root + "data/gta_vc.dat");
                App.Run(app =>
                {
                    app.NewProject(folder);

                    Assert.Contains("Project load failed", app.Log);
                    Assert.Empty(app.Scenery.Items);
                    Assert.False(app.MenuItem("File", "Close Project").Enabled);
                    // The app keeps running: nothing is loaded, Close Project stays disabled and
                    // Frame() reports 0.
                    Assert.Equal(0, app.Frame());
                });
            }
        }

        [Fact]
        public void CloseProjectEmptiesThePanesAfterItsQuestion()
        {
            using (GameFolder folder = new GameFolder(Project.Game.Gta3))
            {
                App.Run(app =>
                {
                    app.NewProject(folder);
                    app.Panes.Undo.AddAndApplyCommand(new NullCommand("Move", "moved a house"));

                    // Answer sets the reply to the question Close Project shows; Cancel keeps both
                    // scenery items.
                    app.Answer("Cancel");
                    app.Menu("File", "Close Project");
                    Assert.Equal(2, app.Scenery.Items.Count);

                    // OK empties both panes, logs the close last, moves the undo position back to
                    // 0 and disables View.
                    app.Answer("OK");
                    app.Menu("File", "Close Project");
                    Assert.Empty(app.Scenery.Items);
                    Assert.Empty(app.Ides.Items);
                    Assert.EndsWith("Project Closed\n", app.Log);
                    Assert.Equal(0, app.Panes.Undo.CurrentCommandIdx);
                    Assert.False(app.MenuItem("View").Enabled);
                    Assert.Equal(0, app.Frame());
                });
            }
        }
    }
}
