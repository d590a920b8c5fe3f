using System.ComponentModel;
using System.Windows.Forms;

using GtaToFps.Data;
using GtaToFps.Settings;

namespace GtaToFps.Forms
{
    /// <summary>
    /// Runs a project load on a background worker and shows its progress, one bar per stage. The
    /// worker's user state names the stage: 0 archive directory, 1 ide files, 2 ipl files.
    /// </summary>
    public partial class LoadingDataForm : Form
    {
        private GameInput _gameInput;
        private RunWorkerCompletedEventHandler _workerCompleted;
        private ProgressBar[] _progressBars;

        /// <summary>
        /// The worker starts once the form is shown, with the game input as its argument; when it
        /// is done the form closes and hands the result on to workerCompleted.
        /// </summary>
        public LoadingDataForm(GameInput gameInput, DoWorkEventHandler doWork, RunWorkerCompletedEventHandler workerCompleted)
        {
            InitializeComponent();

            _gameInput = gameInput;
            _workerCompleted = workerCompleted;
            _progressBars = new ProgressBar[] { dirProgressBar, ideProgressBar, iplProgressBar };
            this.Text += Project.GetGameTitle(gameInput.Type) + " (" + gameInput.Name + ")";

            backgroundWorker.DoWork += doWork;
        }

        private void LoadingDataForm_Load(object sender, System.EventArgs e)
        {
            backgroundWorker.RunWorkerAsync(_gameInput);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _progressBars[(int)e.UserState].Value = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
            _workerCompleted(sender, e);
        }
    }
}
