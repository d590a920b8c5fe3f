/*
 * Checks the main window's panes through the App test driver: docking at start, the Window menu
 * toggles, the log's context menu, the Help dialogs, and the layout file written on exit and read
 * by the next form. Dialog handlers are registered with OnDialog before the menu call that opens
 * the dialog. The values they read are kept in locals and checked after that call returns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GtaToFps.Tests.Helpers;
using Xunit;

namespace GtaToFps.Tests.Jobs
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithPanesDockedRoundTheView()
        {
            App.Run(app =>
            {
                Assert.Equal(DockStyle.Left, app.Panes.Scenery.Parent.Dock);
                Assert.Equal(DockStyle.Bottom, app.Panes.Log.Parent.Dock);
                Assert.Equal(DockStyle.Right, app.Panes.Undo.Parent.Dock);
                // The Ides pane starts without a parent, so it is not in the docked layout until
                // shown.
                Assert.Null(app.Panes.Ide.Parent);
                Assert.Equal(DockStyle.Fill, app.Panes.Inner.Dock);
                // With no project loaded, the View menu is disabled and Frame() is expected to
                // report 0.
                Assert.False(app.MenuItem("View").Enabled);
                Assert.Equal(0, app.Frame());
            });
        }

        [Fact]
        public void WindowMenuHidesAndShowsPanes()
        {
            App.Run(app =>
            {
                // The Log item is a toggle: the first click hides the pane and the second shows it
                // again.
                app.Menu("Window", "Log");
                Assert.False(app.Panes.Log.Parent.Visible);
                app.Menu("Window", "Log");
                Assert.True(app.Panes.Log.Parent.Visible);

                app.Menu("Window", "Show All Panes");
                // Show All Panes also gives the Ides pane a visible parent.
                Assert.True(app.Panes.Ide.Parent.Visible);
                app.Menu("Window", "Hide All Panes");
                Assert.False(app.Panes.Scenery.Parent.Visible || app.Panes.Ide.Parent.Visible);
                // Hiding all panes also unchecks their Window menu items.
                Assert.False(app.MenuItem("Window", "Ides").Checked);
            });
        }

        [Fact]
        public void ClearContentsEmptiesTheLog()
        {
            App.Run(app =>
            {
                app.Panes.Log.WriteLine("a line");
                ContextMenuStrip menu = App.Get<ContextMenuStrip>(app.Panes.Log, "contextMenuStrip1");
                // The first item of the log's context menu clears its text.
                menu.Items[0].PerformClick();
                Assert.Equal("", app.Log);
            });
        }

        [Fact]
        public void HelpDialogsOpenWithTheirText()
        {
            App.Run(app =>
            {
                string about = null;
                app.OnDialog("AboutForm", form =>
                {
                    about = App.Get<RichTextBox>(form, "richTextBox1").Text;
                    // Each handler reads its dialog's text and then closes it with OK, so the menu
                    // call can return.
                    App.Click(form, "OK");
                });
                app.Menu("Help", "About...");
                Assert.Contains("http", about);

                int bugs = 0;
                app.OnDialog("BugsForm", form =>
                {
                    bugs = App.Get<TreeView>(form, "treeView1").Nodes.Count;
                    App.Click(form, "OK");
                });
                app.Menu("Help", "Bugs...");
                Assert.True(bugs > 0);

                string newest = null;
                app.OnDialog("VersionHistoryForm", form =>
                {
                    newest = App.Get<TreeView>(form, "treeView1").Nodes[0].Text;
                    App.Click(form, "OK");
                });
                app.Menu("Help", "Version History...");
                Assert.StartsWith("Version", newest);
            });
        }

        [Fact]
        public void ClosingSavesTheLayoutThatTheNextStartLoads()
        {
            App.Run(app =>
            {
                app.Menu("Window", "Undo");
                app.Menu("File", "Exit");
                // Exit writes the layout file next to the executable.
                Assert.True(File.Exists(Application.StartupPath + "/gta_to_fps_layout.xml"));

                // A new form stands for the next start: Undo should stay hidden as saved, while
                // the untouched Log pane is visible.
                app.Form = new GtaToFpsForm();
                app.Form.Show();
                Assert.False(app.Panes.Undo.Parent.Visible);
                Assert.True(app.Panes.Log.Parent.Visible);
            });
        }
    }
}
