/*
 * Shows the IDE entries of the loaded project in a five-column list view: ID, DFF name, texture
 * dictionary name, IPL instance count and source file. The constructor builds the controls and
 * hooks the static Project load and unload events. A load stores the project and fills the list
 * from it. An unload empties the list and drops the stored project.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GtaToFps.Data;
using GtaToFps.Importer;

namespace GtaToFps.Forms.Panes
{
    public class IdePane : UserControl
    {
        #region Variables

        private Project _project;

        #endregion
        #region Windows Form Designer genereated variables
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView ideListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;

        #endregion

        #region Constructor

        public IdePane()
        {
            InitializeComponent();
            PaneHelper.FixControl(this);
            InitSourceFiles();

            // Subscribe project events
            Project.OnLoad += new Project.LoadHandler(Project_OnLoad);
            Project.OnUnload += new Project.UnloadHandler(Project_OnUnload);
        }

        #endregion
        #region Data Init

        private void InitSourceFiles()
        {

        }

        #endregion
        #region Events

        /// <summary>
        /// The project must be stored before PopulateListView runs, because that method reads
        /// _project.IdeEntries.
        /// </summary>
        private void Project_OnLoad(Project project)
        {
            _project = project;

            PopulateListView();
        }

        /// <summary>
        /// After this runs _project is null, so PopulateListView must not be called again until the
        /// next load.
        /// </summary>
        private void Project_OnUnload()
        {
            InitSourceFiles();
            ideListView.Items.Clear();

            _project = null;
        }
        #endregion

        #region Cleanup

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
            this.ideListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ideListView
            // 
            this.ideListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.ideListView.FullRowSelect = true;
            this.ideListView.GridLines = true;
            this.ideListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ideListView.HideSelection = false;
            this.ideListView.Location = new System.Drawing.Point(0, 0);
            this.ideListView.Name = "ideListView";
            this.ideListView.Size = new System.Drawing.Size(300, 300);
            this.ideListView.TabIndex = 2;
            this.ideListView.UseCompatibleStateImageBehavior = false;
            this.ideListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Ide";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Dff";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Texdict";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "#";
            this.columnHeader4.Width = 30;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Source File";
            this.columnHeader5.Width = 200;
            // 
            // IdePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.ideListView);
            this.Name = "IdePane";
            this.Size = new System.Drawing.Size(300, 300);
            this.ResumeLayout(false);

        }
        #endregion

        private void PopulateListView()
        {
            // BeginUpdate holds off redrawing until EndUpdate, so the rows are added without a
            // repaint for each one.
            ideListView.BeginUpdate();

            // Rows are appended to whatever the list already holds, so this relies on
            // Project_OnUnload having cleared them first.
            foreach (IdeEntry entry in _project.IdeEntries)
            {
                // IdeEntries holds null for ids with no definition; those are skipped rather than
                // shown.
                if (entry == null)
                {
                    continue;
                }

                // The sub-items must be added in the same order as the column headers built in
                // InitializeComponent.
                ListViewItem lvItem = new ListViewItem(entry.Data.Id.ToString());
                lvItem.SubItems.Add(entry.Data.DffName);
                lvItem.SubItems.Add(entry.Data.TexdictName);
                lvItem.SubItems.Add(entry.IplInstances.Count.ToString());
                lvItem.SubItems.Add(entry.Data.SourceFilename);
                // The entry itself is kept in Tag so a selected row can be traced back to its
                // IdeEntry.
                lvItem.Tag = entry;

                ideListView.Items.Add(lvItem);
            }

            ideListView.EndUpdate();
        }
    }
}
