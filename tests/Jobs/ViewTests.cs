/*
 * Checks how view modes, row selection and mouse input decide which scenery models a frame draws.
 * WithCity writes a game folder, starts the app, opens a new project over that folder and hands
 * the app to each test body. Each test changes one input and reads the primitive count from
 * app.Frame(), comparing it with the sums in the class summary.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GtaToFps.Data;
using GtaToFps.Tests.Helpers;
using Xunit;

namespace GtaToFps.Tests.Jobs
{
    /// <summary>
    /// Frames of the test city, counted in primitives: the house 2, its lod 3, the glass 4 (drawn
    /// in both alpha passes, so 8, unless selected).
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// The folder stays on disk until App.Run returns, so the project can read it for the whole
        /// body; every test starts from the same freshly loaded city.
        /// </summary>
        private static void WithCity(Action<App> body)
        {
            using (GameFolder folder = new GameFolder(Project.Game.Gta3))
            {
                App.Run(app =>
                {
                    app.NewProject(folder);
                    body(app);
                });
            }
        }

        [Fact]
        public void FrameDrawsTheLodOfTheFarHouseAndTheNearGlass()
        {
            // By default the far house shows only its lod (3) and the near glass is drawn in both
            // alpha passes (8).
            WithCity(app => Assert.Equal(3 + 8, app.Frame()));
        }

        [Fact]
        public void ViewModesPickTheModelOfEachScenery()
        {
            WithCity(app =>
            {
                // Game mode starts checked. Doubling the draw distance brings in the house itself
                // (2) in place of its lod; All Medium leaves only the lod (3) and no glass; All
                // Low draws nothing.
                Assert.True(app.MenuItem("View", "Game").Checked);
                app.Menu("View", "Double Draw Distance");
                Assert.Equal(2 + 8, app.Frame());
                app.Menu("View", "All Medium");
                Assert.Equal(3, app.Frame());
                app.Menu("View", "All Low");
                Assert.Equal(0, app.Frame());
                // After Game and a second Double Draw Distance click the frame is back to the
                // default 3 + 8.
                app.Menu("View", "Game");
                app.Menu("View", "Double Draw Distance");
                Assert.Equal(3 + 8, app.Frame());
            });
        }

        [Fact]
        public void SelectedRowIsDrawnAlone()
        {
            WithCity(app =>
            {
                // Row 1 of the scenery list is the glass; while it is selected only its 4
                // primitives are drawn, in a single pass.
                ListViewItem glass = app.Scenery.Items[1];
                Assert.Equal("glass.dff", glass.Text);
                glass.Selected = true;
                Assert.Equal(4, app.Frame());
                glass.Selected = false;
                Assert.Equal(3 + 8, app.Frame());
            });
        }

        [Fact]
        public void MouseAndDoubleClickSteerTheCamera()
        {
            WithCity(app =>
            {
                // Middle button down, then a wheel delta of -3500, leaves only the lod (3); the
                // opposite delta restores 3 + 8.
                app.Mouse("Down", MouseButtons.Middle, 0, 0);
                app.Mouse("Wheel", MouseButtons.None, 0, 0, -3500);
                Assert.Equal(3, app.Frame());
                app.Mouse("Wheel", MouseButtons.None, 0, 0, 3500);
                Assert.Equal(3 + 8, app.Frame());

                ListViewItem house = app.Scenery.Items[0];
                house.Selected = true;
                // OnDoubleClick is protected on Control, so reflection raises the list's
                // double-click with the house row selected; afterwards the house itself is drawn
                // (2 + 8).
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app.Scenery, new object[] { EventArgs.Empty });
                house.Selected = false;
                Assert.Equal(2 + 8, app.Frame());

                // A left drag from y 300 to y 0 leaves only the lod, and a right drag of 314 along
                // x brings back the house and the glass.
                app.Mouse("Down", MouseButtons.Left, 0, 300);
                app.Mouse("Move", MouseButtons.Left, 0, 0);
                app.Mouse("Up", MouseButtons.Left, 0, 0);
                Assert.Equal(3, app.Frame());

                app.Mouse("Down", MouseButtons.Right, 0, 0);
                app.Mouse("Move", MouseButtons.Right, 314, 0);
                app.Mouse("Up", MouseButtons.Right, 314, 0);
                Assert.Equal(2 + 8, app.Frame());
            });
        }
    }
}
