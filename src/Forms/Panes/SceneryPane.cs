/*
 * Lists each Scenery of the loaded project as a row, built from its models' filename and IDs, and
 * passes list interaction on to other code through two events. A project load rebuilds every row
 * from project.SceneryColl and shows the row count. An unload clears the rows. Selection and
 * double-click on a row raise OnSelection and OnDoubleClick with the Scenery kept in the row's
 * Tag. The static Project events are hooked in the constructor and unhooked in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Forms.Panes
{
    public class SceneryPane : UserControl
    {
        #region Variables

        /// <summary>
        /// Raised with isSelected true when a row becomes selected and false when it loses
        /// selection.
        /// </summary>
        public delegate void SelectionHandler(Scenery scenery, bool isSelected);

        public delegate void DoubleClickHandler(Scenery scenery);

        /// <summary>
        /// Keeps track of the currently highlighted scenery
        /// </summary>
        public event SelectionHandler OnSelection;
        /// <summary>
        /// Raised with the Scenery of the row that was double-clicked.
        /// </summary>
        public event DoubleClickHandler OnDoubleClick;

        private Manager _panes;

        /// <summary>
        /// Holds the project's collection from a load until the next unload, when it is set back to
        /// null.
        /// </summary>
        private ArrayList _sceneryColl;
        #endregion

        #region Windows Form Designer genereated variables
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView modelsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label totalModelsLabel;
        private System.Windows.Forms.TextBox sceneryTotalText;
        private System.Windows.Forms.TextBox polygonCountTextBox;
        private System.Windows.Forms.Label label1;
        #endregion

        #region Constructor
        public SceneryPane(Manager panes)
        {
            // Project events are subscribed to a static event, so the pane is kept alive by
            // Project until Dispose unsubscribes it.
            _panes = panes;

            InitializeComponent();
            PaneHelper.FixControl(this);

            // Subscribe project events
            Project.OnLoad += new Project.LoadHandler(Project_OnLoad);
            Project.OnUnload += new Project.UnloadHandler(Project_OnUnload);
        }

        #endregion
        #region Events

        /// <summary>
        /// Clears the list first, so loading again replaces the rows instead of adding to them.
        /// </summary>
        public void Project_OnLoad(Project project)
        {
            _sceneryColl = project.SceneryColl;

            modelsListView.BeginUpdate();
            modelsListView.Items.Clear();

            foreach (Scenery scenery in _sceneryColl)
            {
                // Builds the IDs column and picks a filename from the models in Scenery.Models
                // order. For models with IDs 10 and 12, ids becomes "10 12 " with a trailing
                // space.
                string ids = "";
                string filename = "";
                foreach (Data.Model.Base model in scenery.Models)
                {
                    ids += model.DisplayData.Id.ToString() + " ";
                    // Keeps the first non-empty filename, so a later model never overwrites it. If
                    // every model's filename is empty, the row's first column stays empty.
                    if (filename == "") filename = model.DisplayData.Filename;
                }

                ListViewItem lvItem = new ListViewItem(filename);
                lvItem.SubItems.Add(ids);
                lvItem.Tag = scenery;

                modelsListView.Items.Add(lvItem);
            }

            // The item count equals the number of sceneries, because each one adds exactly one
            // row.
            sceneryTotalText.Text = modelsListView.Items.Count.ToString();

            modelsListView.EndUpdate();
        }

        public void Project_OnUnload()
        {
            modelsListView.Items.Clear();
            sceneryTotalText.Text = "";

            _sceneryColl = null;
        }

        /// <summary>
        /// This event also fires for the row losing selection. Moving the selection therefore
        /// raises OnSelection for both rows, and the polygon box is set each time.
        /// </summary>
        private void modelsListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            Scenery scenery = (Scenery)e.Item.Tag;

            OnSelection(scenery, e.IsSelected);

            if (e.IsSelected)
            {
                polygonCountTextBox.Text = "unknown";
            }
            else
            {
                polygonCountTextBox.Text = "";
            }
        }

        /// <summary>
        /// The first selected item is used. Because MultiSelect is off, at most one row can be
        /// selected.
        /// </summary>
        private void modelsListView_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            OnDoubleClick((Scenery)lv.SelectedItems[0].Tag);
        }

        #endregion
        #region Cleanup

        /// <summary>
        /// A new delegate made from the same target and method compares equal to the one added in
        /// the constructor, so -= removes the original handlers. This releases the pane from the
        /// static events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Project.OnLoad -= new Project.LoadHandler(Project_OnLoad);
                Project.OnUnload -= new Project.UnloadHandler(Project_OnUnload);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.modelsListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.totalModelsLabel = new System.Windows.Forms.Label();
            this.sceneryTotalText = new System.Windows.Forms.TextBox();
            this.polygonCountTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // modelsListView
            // 
            this.modelsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modelsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.modelsListView.FullRowSelect = true;
            this.modelsListView.GridLines = true;
            this.modelsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.modelsListView.HideSelection = false;
            this.modelsListView.Location = new System.Drawing.Point(0, 49);
            this.modelsListView.Margin = new System.Windows.Forms.Padding(0);
            this.modelsListView.MultiSelect = false;
            this.modelsListView.Name = "modelsListView";
            this.modelsListView.Size = new System.Drawing.Size(300, 251);
            this.modelsListView.TabIndex = 0;
            this.modelsListView.UseCompatibleStateImageBehavior = false;
            this.modelsListView.View = System.Windows.Forms.View.Details;
            this.modelsListView.DoubleClick += new System.EventHandler(this.modelsListView_DoubleClick);
            this.modelsListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.modelsListView_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Dff";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ide(s)";
            this.columnHeader2.Width = 100;
            // 
            // totalModelsLabel
            // 
            this.totalModelsLabel.AutoSize = true;
            this.totalModelsLabel.Location = new System.Drawing.Point(-2, 3);
            this.totalModelsLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.totalModelsLabel.Name = "totalModelsLabel";
            this.totalModelsLabel.Size = new System.Drawing.Size(100, 13);
            this.totalModelsLabel.TabIndex = 1;
            this.totalModelsLabel.Text = "Scenery Loaded:";
            // 
            // sceneryTotalText
            // 
            this.sceneryTotalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sceneryTotalText.Location = new System.Drawing.Point(104, 0);
            this.sceneryTotalText.Name = "sceneryTotalText";
            this.sceneryTotalText.ReadOnly = true;
            this.sceneryTotalText.Size = new System.Drawing.Size(196, 20);
            this.sceneryTotalText.TabIndex = 3;
            // 
            // polygonCountTextBox
            // 
            this.polygonCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.polygonCountTextBox.Location = new System.Drawing.Point(104, 25);
            this.polygonCountTextBox.Name = "polygonCountTextBox";
            this.polygonCountTextBox.ReadOnly = true;
            this.polygonCountTextBox.Size = new System.Drawing.Size(196, 20);
            this.polygonCountTextBox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 28);
            this.label1.MinimumSize = new System.Drawing.Size(100, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Polygon Count:";
            // 
            // SceneryPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.polygonCountTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sceneryTotalText);
            this.Controls.Add(this.totalModelsLabel);
            this.Controls.Add(this.modelsListView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SceneryPane";
            this.Size = new System.Drawing.Size(300, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
