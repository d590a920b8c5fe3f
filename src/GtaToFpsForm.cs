using System;
using System.ComponentModel;
using System.Windows.Forms;

using GtaToFps.Data;
using GtaToFps.Forms;
using GtaToFps.Forms.Panes;
using GtaToFps.Settings;

namespace GtaToFps
{
    /// <summary>
    /// Main window: the menus, the panes docked round the 3D view, and the open project, if any.
    /// </summary>
    public partial class GtaToFpsForm : Form, IProjectAttachForm
    {
        #region Variables

        private Manager _panes;
        private RenderPane _renderPane;

        /// <summary>
        /// Null while no project is open.
        /// </summary>
        private Project _project;

        #endregion
        #region Constructor

        public GtaToFpsForm()
        {
            InitializeComponent();

            Settings.Mngr.Load();

            _renderPane = new RenderPane();
            _panes = new Manager(this, toolStripContainer1, windowToolStripMenuItem, _renderPane, null, statusStrip1);

            EnableFormItems(false);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Draws one frame of the 3D view.
        /// </summary>
        public void Render()
        {
            _renderPane.Render();
        }

        private void CloseProject()
        {
            _renderPane.ViewMngr = null;
            _project.CloseProject();
            _project = null;
        }

        #endregion
        #region IProjectAttachForm

        /// <summary>
        /// The items are in the order of Project.Visibility.
        /// </summary>
        public void GetVisibilityFormItems(out ToolStripMenuItem[] visibility, out ToolStripMenuItem doubleDrawDistance)
        {
            visibility = new ToolStripMenuItem[] { allLowToolStripMenuItem, allMediumToolStripMenuItem, gameToolStripMenuItem };
            doubleDrawDistance = doubleDrawDistanceToolStripMenuItem;
        }

        public void GetCameraFormItems(out ToolStripMenuItem[] cameras)
        {
            cameras = new ToolStripMenuItem[] { userControlToolStripMenuItem };
        }

        public void EnableFormItems(bool enable)
        {
            viewToolStripMenuItem.Enabled = enable;
            cameraToolStripMenuItem.Enabled = enable;
            closeProjectToolStripMenuItem.Enabled = enable;
        }

        #endregion
        #region Events

        /// <summary>
        /// New Project offers one item per available game input.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            newProjectToolStripMenuItem.DropDownItems.Clear();
            foreach (GameInput gameInput in Settings.Mngr.GameInputs)
            {
                if (!gameInput.IsAvailable)
                {
                    continue;
                }

                ToolStripMenuItem item = new ToolStripMenuItem(
                    Project.GetGameTitle(gameInput.Type) + " (" + gameInput.Name + ")");
                item.Tag = gameInput;
                item.Click += new EventHandler(gameInputItem_Click);
                newProjectToolStripMenuItem.DropDownItems.Add(item);
            }
            newProjectToolStripMenuItem.Enabled = newProjectToolStripMenuItem.DropDownItems.Count > 0;
        }

        private void gameInputItem_Click(object sender, EventArgs e)
        {
            if (_project != null)
            {
                if (!_project.CanClose())
                {
                    return;
                }
                CloseProject();
            }

            GameInput gameInput = (GameInput)((ToolStripMenuItem)sender).Tag;
            Project.NewProjectStart(gameInput, this, new RunWorkerCompletedEventHandler(project_LoadCompleted));
        }

        private void project_LoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _panes.Log.WriteLine("Project load failed: " + e.Error.Message);
                return;
            }

            _project = (Project)e.Result;
            _renderPane.ViewMngr = new View.ViewMngr(_project, _panes, _renderPane.BackColor);
            _project.PostLoad(this);

            _panes.Log.WriteLine("Project loaded");
            foreach (string message in _project.LoadMessages)
            {
                _panes.Log.WriteLine(message);
            }
        }

        private void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_project.CanClose())
            {
                CloseProject();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GtaToFpsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_project != null && !_project.CanClose())
            {
                e.Cancel = true;
                return;
            }

            _panes.SaveLayout();
        }

        private void setInputGtaPathsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SetInputGtaPathsForm form = new SetInputGtaPathsForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    form.SetGlobalSettings();
                }
            }
        }

        private void showAllPanesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _panes.ShowAllPanes();
        }

        private void hideAllPanesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _panes.HideAllPanes();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog(this);
            }
        }

        private void bugsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (BugsForm form = new BugsForm())
            {
                form.ShowDialog(this);
            }
        }

        private void versionHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (VersionHistoryForm form = new VersionHistoryForm())
            {
                form.ShowDialog(this);
            }
        }

        #endregion
    }
}
