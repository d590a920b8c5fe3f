/*
 * Holds one loaded game project: its scenery, resources and IDE entries, plus the menu wiring for
 * camera and visibility options. NewProjectStart shows a LoadingDataForm that runs DoWork on a
 * background worker. DoWork builds the Project, which picks a game-specific loader and imports
 * through GenericLoader. The completion handler gets the Project in e.Result, and PostLoad then
 * raises OnLoad and attaches the menu items. CloseProject undoes this by detaching the items,
 * raising OnUnload and clearing the undo history. The events are static, so each subscriber hears
 * about every project rather than one instance.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using GtaToFps.Exceptions;
using GtaToFps.Forms;
using GtaToFps.Settings;
using GtaToFps.Utils;
using GtaToFps.Importer;
using GtaToFps.Importer.Gta3;
using GtaToFps.Importer.GtaSanAndreas;
using GtaToFps.Importer.GtaViceCity;
using GtaToFps.UI;
using GtaToFps.Forms.Panes;

namespace GtaToFps.Data
{
    public class Project
    {
        /// <summary>
        /// None is the first member and so has the value 0.
        /// </summary>
        public enum Game
        {
            None,
            Gta3,
            GtaViceCity,
            GtaSanAndreas,
        }

        /// <summary>
        /// Any value other than Gta3 or GtaViceCity, None included, gets the San Andreas title.
        /// </summary>
        public static string GetGameTitle(Game game)
        {
            switch(game)
            {
                case Game.Gta3:          return "Gta III";
                case Game.GtaViceCity:   return "Gta: Vice City";
                default:                 return "Gta: San Andreas";
            }
        }

        /// <summary>
        /// Reverses GetGameTitle for its three titles. The match is exact and case-sensitive, and
        /// any other string, including null, falls back to GtaSanAndreas.
        /// </summary>
        public static Game GetType(string gameTitle)
        {
            switch(gameTitle)
            {
                case "Gta III":           return Game.Gta3;
                case "Gta: Vice City":    return Game.GtaViceCity;
                case "Gta: San Andreas":  return Game.GtaSanAndreas;
            }
            return Game.GtaSanAndreas;
        }


        public delegate void LoadHandler(Project project);

        public static event LoadHandler OnLoad;

        public delegate void UnloadHandler();

        public static event UnloadHandler OnUnload;


        /// <summary>
        /// Set by InitOptions and cleared by CloseOptions, so it is non-null only while the project
        /// is attached to a form.
        /// </summary>
        private IProjectAttachForm _attach;

        private Forms.Panes.Manager _panes;

        private string       _filename;
        private GameInput    _gameInput;

        private ArrayList    _sceneryColl;
        private ResourceMngr _resourceMngr;
        private IdeEntry[]   _ideEntries;
        /// <summary>
        /// Created with the object so that GenericLoader can add messages during the import;
        /// callers read them through LoadMessages.
        /// </summary>
        private ArrayList    _loadMessages = new ArrayList();

        private void InitOptions(IProjectAttachForm attach)
        {
            _attach = attach;

            // The menu items are enabled before the option groups take them over, and CloseOptions
            // disables them again.
            _attach.EnableFormItems(true);
            InitVisibilityOptions(attach);
            InitCameraOptions(attach);
        }

        private void CloseOptions()
        {
            // Uses _attach, _cameraRadio and _visibilityRadio, so it needs an earlier InitOptions;
            // _attach is cleared only after every use.
            _attach.EnableFormItems(false);
            CloseCameraOptions();
            CloseVisibilityOptions();

            _attach = null;
        }

        /// <summary>
        /// The form is shown with the given form as owner. DoWork runs as the worker, and
        /// workerCompleted receives the new Project in its Result.
        /// </summary>
        public static void NewProjectStart(GameInput gameInput, Form form, RunWorkerCompletedEventHandler workerCompleted)
        {
            LoadingDataForm loadForm = new LoadingDataForm(gameInput, DoWork, workerCompleted);
            loadForm.Show(form);
        }

        public void PostLoad(IProjectAttachForm attach)
        {
            // OnLoad fires before InitOptions, so subscribers are in place when
            // InitVisibilityOptions sends the first visibility update.
            if(OnLoad != null)
                OnLoad(this);
            InitOptions(attach);
        }

        public bool CanClose()
        {
            // Shows the warning each time it is called and returns true only when the user picks
            // OK.
            return(DialogResult.OK == MessageBox.Show("Current project has unsaved changes. Continuing will lose them permanently", "Gta To Fps - Unsaved project", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning));
        }

        public void CloseProject()
        {
            // Options are detached before OnUnload fires, so no menu click can reach this project
            // while listeners tear down.
            CloseOptions();

            if(OnUnload != null)
                OnUnload();

            _panes.Log.WriteLine("Project Closed");
            _panes.Undo.ClearHistory("None", "No project open");
        }

        /// <summary>
        /// Runs on the worker thread. e.Argument must be a GameInput, and the project always gets
        /// the filename "default.gtf".
        /// </summary>
        private static void DoWork(object sender, DoWorkEventArgs e)
        {
            GameInput    gameInput   = (GameInput)e.Argument;
            Project      project     = new Project(gameInput, "default.gtf", (BackgroundWorker)sender);
            e.Result      = project;
        }

        /// <summary>
        /// The whole import happens in this constructor. A GameInput whose Type is None leaves
        /// loader null, and that null is passed on to GenericLoader.
        /// </summary>
        private Project(GameInput gameInput, string filename, BackgroundWorker bw)
        {
            _panes      = Forms.Panes.Manager.Instance;
            _filename   = filename;
            _gameInput  = gameInput;

            IGameLoader loader = null;
            switch(_gameInput.Type)
            {
                case Game.Gta3:         loader = new Gta3Loader(_gameInput); break;
                case Game.GtaViceCity:  loader = new GtaViceCityLoader(_gameInput); break;
                case Game.GtaSanAndreas:loader = new GtaSanAndreasLoader(_gameInput); break;
            }

            GenericLoader importer  = new GenericLoader(loader, bw, _loadMessages);

            // The importer's results are read straight after it is constructed.
            _sceneryColl = importer.SceneryColl;
            _resourceMngr = importer.ResourceMngr;
            _ideEntries = importer.IdeEntries; 
        }
      
        private void InitCameraOptions(IProjectAttachForm attach)
        {
            attach.GetCameraFormItems(out _cameraItems);

            _cameraRadio          = new RadioMenuItem(_cameraItems);
            _cameraRadio.Click   += new EventHandler(CameraRadio_Click);
        }

        private void CloseCameraOptions()
        {
            _cameraRadio.Detach(true);
        }

        private void CameraRadio_Click(object sender, EventArgs e)
        {
            int idx = _cameraRadio.SelectedIdx;
        }

        private ToolStripMenuItem[] _cameraItems;
        private RadioMenuItem _cameraRadio;

        public ArrayList SceneryColl           { get { return _sceneryColl; } }
        public ResourceMngr ResourceMngr { get { return _resourceMngr; } }
        public IdeEntry[] IdeEntries           { get { return _ideEntries; } }
        public ArrayList LoadMessages          { get { return _loadMessages; } }


        public void Export(IExporter exporter, string filename)
        {


        }

        public enum Visibility
        {
            AllLow,
            AllMedium,
            Game,
        }

        public delegate void VisibilityDataHandler(Visibility visibility, bool doubleDrawDistance);

        public static event VisibilityDataHandler OnVisibilityDataUpdate;

        private void InitVisibilityOptions(IProjectAttachForm attach)
        {
            attach.GetVisibilityFormItems(out _visibilityItems, out _doubleDrawDistanceItem);

            // Index 2, Visibility.Game, starts selected. The items must be listed in enum order,
            // because SelectedIdx is cast straight back to Visibility.
            _visibilityRadio       = new RadioMenuItem(_visibilityItems, (int)Visibility.Game);
            _visibilityRadio.Click+=new EventHandler(VisibilityRadio_Click);

            _doubleDrawDistanceItem.Checked = false;
            _doubleDrawDistanceItem.Click  += new EventHandler(_doubleDrawDistanceItem_Click);

            // Pushes the starting state (Game, not doubled) so that listeners begin in step with
            // the menu.
            DoVisibilityDataUpdate();
        }

        private void CloseVisibilityOptions()
        {
            _visibilityRadio.Detach(true);
            // Removing with a fresh delegate works because delegates for the same method and
            // target compare equal.
            _doubleDrawDistanceItem.Click -= new EventHandler(_doubleDrawDistanceItem_Click);
        }

        private void VisibilityRadio_Click      (object sender, EventArgs e)
        {
            DoVisibilityDataUpdate();
        }

        private void _doubleDrawDistanceItem_Click(object sender, EventArgs e)
        {
            DoVisibilityDataUpdate();
        }

        private void DoVisibilityDataUpdate()
        {
            if(OnVisibilityDataUpdate == null)
                return;

            // For example, selecting the second item gives SelectedIdx 1, which is sent as
            // Visibility.AllMedium.
            OnVisibilityDataUpdate((Visibility)_visibilityRadio.SelectedIdx, _doubleDrawDistanceItem.Checked);
        }

        private ToolStripMenuItem[]  _visibilityItems;
        private RadioMenuItem        _visibilityRadio;
        private ToolStripMenuItem    _doubleDrawDistanceItem;
    }
}
