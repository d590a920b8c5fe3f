/*
 * Lists the stored game inputs in a list view, one row per input with game title, mod name, dat
 * file path and availability text, and each row keeps its GameInput object in Tag. The edit
 * controls work only while a row is selected, and their change handlers and the browse and guess
 * buttons write straight into that row's sub-item text. Nothing reaches the settings until
 * SetGlobalSettings copies every row back into its GameInput, replaces the settings list with them
 * and saves it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Forms
{
    public partial class SetInputGtaPathsForm : Form
    {
        public SetInputGtaPathsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are read by column position (0 title, 1 mod name, 2 dat path, 3 state), matching
        /// the order AddItem builds. The settings list is cleared first, so removed rows drop out,
        /// and the remaining GameInput objects, updated in place through Tag, are added back in
        /// list view order.
        /// </summary>
        public void SetGlobalSettings()
        {
            Settings.Mngr.GameInputs.Clear();

            foreach (ListViewItem item in inputGameListView.Items)
            {
                Settings.GameInput gameInput = (Settings.GameInput)item.Tag;
                // The title text goes back through Project.GetType, so it has to match what
                // Project.GetGameTitle produced in AddItem.
                gameInput.Type = Project.GetType(item.SubItems[0].Text);
                gameInput.Name = item.SubItems[1].Text;
                gameInput.DatFile = item.SubItems[2].Text;
                // Any state text other than exactly "Available" is stored as not available.
                gameInput.IsAvailable = item.SubItems[3].Text == "Available";
                
                Settings.Mngr.GameInputs.Add(gameInput);
            }

            Settings.Mngr.Save();
        }

        private void SetInputGtaPathsForm_Load(object sender, EventArgs e)
        {
            foreach (Settings.GameInput gameInput in Settings.Mngr.GameInputs)
            {
                this.AddItem(gameInput);
            }
        }

        /// <summary>
        /// When nothing is selected the controls are disabled but keep the last row's text. Filling
        /// them for a new selection fires their change handlers, which write the same text back
        /// into that row. The game title box is not in the enable list, so a row's game type can't
        /// be changed here.
        /// </summary>
        private void inputGameListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            if (lv.SelectedIndices.Count == 0)
            {
                gameStateComboBox.Enabled =
                    modNameTextBox.Enabled = 
                    gameLocationTextBox.Enabled =
                    setPathButton.Enabled =
                    guessLocationButton.Enabled = false;
                return;
            }
            gameStateComboBox.Enabled =
                    modNameTextBox.Enabled =
                    gameLocationTextBox.Enabled = 
                    setPathButton.Enabled =
                    guessLocationButton.Enabled = true;

            ListViewItem item = lv.SelectedItems[0];
            gameNameTextBox.Text = item.SubItems[0].Text;
            modNameTextBox.Text = item.SubItems[1].Text;
            gameLocationTextBox.Text = item.SubItems[2].Text;
            gameStateComboBox.Text = item.SubItems[3].Text;
        }

        private void guessLocationButton_Click(object sender, EventArgs e)
        {
            string keyName = null;
            string valueName = null;
            string datPath = null;

            // Looks up the selected row's install folder under HKEY_LOCAL_MACHINE, with the key,
            // value name and relative dat path chosen by game type.
            Settings.GameInput gameInput = (Settings.GameInput)inputGameListView.SelectedItems[0].Tag;
            switch (gameInput.Type)
            {
                case Project.Game.Gta3:
                    keyName = @"Software\Microsoft\Windows\CurrentVersion\App Paths\D:\gta3cdPC\gta3.exe";
                    valueName = "Path";
                    datPath = @"data/gta3.dat";
                    break;
                case Project.Game.GtaViceCity:
                    keyName = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\{4B35F00C-E63D-40DC-9839-DF15A33EAC46}";
                    valueName = "InstallLocation";
                    datPath = @"data/gta_vc.dat";
                    break;
                case Project.Game.GtaSanAndreas:
                    keyName = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\{D417C96A-FCC7-4590-A1BB-FAF73F5BC98E}";
                    valueName = "InstallLocation";
                    datPath = @"data/gta.dat";
                    break;
            }
            // Game types outside the three cases leave keyName null, so the button does nothing.
            if (keyName == null)
                return;
            
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(keyName);

            // A missing key marks the row not available and clears its path; otherwise the game's
            // relative dat path is appended to the folder as returned by Neaten.Dir.
            if (registryKey == null)
            {
                gameStateComboBox.Text = "Not Available";
                gameLocationTextBox.Text = "";
            }
            else
            {
                gameStateComboBox.Text = "Available";
                gameLocationTextBox.Text = Neaten.Dir(
                    (string)registryKey.GetValue(valueName)) + datPath;
                registryKey.Close();
            }

            inputGameListView.SelectedItems[0].SubItems[3].Text = gameStateComboBox.Text;
            inputGameListView.SelectedItems[0].SubItems[2].Text = gameLocationTextBox.Text;
        }

        private void gameStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            inputGameListView.SelectedItems[0].SubItems[3].Text = gameStateComboBox.Text;
        }

        private void gameLocationTextBox_TextChanged(object sender, EventArgs e)
        {
            inputGameListView.SelectedItems[0].SubItems[2].Text = gameLocationTextBox.Text;
        }

        private void setPathButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the row's current path, and cancelling leaves the row and the
            // text box unchanged.
            openFileDialog1.FileName = Neaten.StandardFilename(inputGameListView.SelectedItems[0].SubItems[2].Text);
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            string newFilename = Neaten.Filename(openFileDialog1.FileName);
            inputGameListView.SelectedItems[0].SubItems[2].Text = newFilename;
            gameLocationTextBox.Text = newFilename;
        }

        /// <summary>
        /// Sub-items are added in the column order SetGlobalSettings reads back, and Tag keeps the
        /// GameInput so it can be updated in place.
        /// </summary>
        private void AddItem(Settings.GameInput gameInput)
        {
            ListViewItem gameInputItem = new ListViewItem(Project.GetGameTitle(gameInput.Type));
            gameInputItem.SubItems.Add(gameInput.Name);
            gameInputItem.SubItems.Add(gameInput.DatFile);
            gameInputItem.SubItems.Add(gameInput.IsAvailable ? "Available" : "Not Available");
            gameInputItem.Tag = gameInput;

            inputGameListView.Items.Add(gameInputItem);
        }

        private void addGta3ModToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New rows start with the name "No name" and an empty dat path, and they are not
            // selected after adding.
            this.AddItem(new Settings.GameInput(Project.Game.Gta3, "No name", ""));
        }

        private void addGtaViceCityModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddItem(new Settings.GameInput(Project.Game.GtaViceCity, "No name", ""));
        }

        private void addGtaSanAndreasModToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddItem(new Settings.GameInput(Project.Game.GtaSanAndreas, "No name", ""));
        }

        private void modNameTextBox_TextChanged(object sender, EventArgs e)
        {
            inputGameListView.SelectedItems[0].SubItems[1].Text = modNameTextBox.Text;
        }

        private void removeModToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removal only affects the list view; the settings change when SetGlobalSettings runs.
            if (inputGameListView.SelectedItems.Count == 0)
                return;
            inputGameListView.Items.Remove(inputGameListView.SelectedItems[0]);
        }
    }
}
