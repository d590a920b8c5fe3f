namespace GtaToFps.Forms
{
    partial class SetInputGtaPathsForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListView inputGameListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox gameNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox gameLocationTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button setPathButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ComboBox gameStateComboBox;
        private System.Windows.Forms.Button guessLocationButton;
        private System.Windows.Forms.TextBox modNameTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addGta3ModToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addGtaViceCityModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addGtaSanAndreasModToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem removeModToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.inputGameListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGta3ModToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGtaViceCityModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGtaSanAndreasModToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeModToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.gameNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gameLocationTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.setPathButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.gameStateComboBox = new System.Windows.Forms.ComboBox();
            this.guessLocationButton = new System.Windows.Forms.Button();
            this.modNameTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputGameListView
            // 
            this.inputGameListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.inputGameListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.inputGameListView.ContextMenuStrip = this.contextMenuStrip1;
            this.inputGameListView.FullRowSelect = true;
            this.inputGameListView.GridLines = true;
            this.inputGameListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.inputGameListView.HideSelection = false;
            this.inputGameListView.Location = new System.Drawing.Point(12, 111);
            this.inputGameListView.MultiSelect = false;
            this.inputGameListView.Name = "inputGameListView";
            this.inputGameListView.Size = new System.Drawing.Size(610, 197);
            this.inputGameListView.TabIndex = 8;
            this.inputGameListView.UseCompatibleStateImageBehavior = false;
            this.inputGameListView.View = System.Windows.Forms.View.Details;
            this.inputGameListView.SelectedIndexChanged += new System.EventHandler(this.inputGameListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Gta Game";
            this.columnHeader1.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Mod Name";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Dat File Location";
            this.columnHeader3.Width = 300;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "State";
            this.columnHeader4.Width = 75;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGta3ModToolStripMenuItem,
            this.addGtaViceCityModeToolStripMenuItem,
            this.addGtaSanAndreasModToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeModToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(214, 120);
            // 
            // addGta3ModToolStripMenuItem
            // 
            this.addGta3ModToolStripMenuItem.Name = "addGta3ModToolStripMenuItem";
            this.addGta3ModToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.addGta3ModToolStripMenuItem.Text = "Add Gta 3 Mod";
            this.addGta3ModToolStripMenuItem.Click += new System.EventHandler(this.addGta3ModToolStripMenuItem_Click);
            // 
            // addGtaViceCityModeToolStripMenuItem
            // 
            this.addGtaViceCityModeToolStripMenuItem.Name = "addGtaViceCityModeToolStripMenuItem";
            this.addGtaViceCityModeToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.addGtaViceCityModeToolStripMenuItem.Text = "Add Gta Vice City Mod";
            this.addGtaViceCityModeToolStripMenuItem.Click += new System.EventHandler(this.addGtaViceCityModeToolStripMenuItem_Click);
            // 
            // addGtaSanAndreasModToolStripMenuItem
            // 
            this.addGtaSanAndreasModToolStripMenuItem.Name = "addGtaSanAndreasModToolStripMenuItem";
            this.addGtaSanAndreasModToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.addGtaSanAndreasModToolStripMenuItem.Text = "Add Gta San Andreas Mod";
            this.addGtaSanAndreasModToolStripMenuItem.Click += new System.EventHandler(this.addGtaSanAndreasModToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // removeModToolStripMenuItem
            // 
            this.removeModToolStripMenuItem.Name = "removeModToolStripMenuItem";
            this.removeModToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.removeModToolStripMenuItem.Text = "Delete Selected Mod";
            this.removeModToolStripMenuItem.Click += new System.EventHandler(this.removeModToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.MinimumSize = new System.Drawing.Size(100, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gta Game:";
            // 
            // gameNameTextBox
            // 
            this.gameNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameNameTextBox.Enabled = false;
            this.gameNameTextBox.Location = new System.Drawing.Point(118, 6);
            this.gameNameTextBox.Name = "gameNameTextBox";
            this.gameNameTextBox.Size = new System.Drawing.Size(504, 20);
            this.gameNameTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 88);
            this.label2.MinimumSize = new System.Drawing.Size(100, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "State:";
            // 
            // gameLocationTextBox
            // 
            this.gameLocationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameLocationTextBox.Enabled = false;
            this.gameLocationTextBox.Location = new System.Drawing.Point(118, 58);
            this.gameLocationTextBox.Name = "gameLocationTextBox";
            this.gameLocationTextBox.Size = new System.Drawing.Size(387, 20);
            this.gameLocationTextBox.TabIndex = 5;
            this.gameLocationTextBox.TextChanged += new System.EventHandler(this.gameLocationTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.MinimumSize = new System.Drawing.Size(100, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Dat file Location:";
            // 
            // setPathButton
            // 
            this.setPathButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setPathButton.Enabled = false;
            this.setPathButton.Location = new System.Drawing.Point(511, 58);
            this.setPathButton.Name = "setPathButton";
            this.setPathButton.Size = new System.Drawing.Size(30, 20);
            this.setPathButton.TabIndex = 6;
            this.setPathButton.Text = "...";
            this.setPathButton.UseVisualStyleBackColor = true;
            this.setPathButton.Click += new System.EventHandler(this.setPathButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(547, 314);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(466, 314);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // gameStateComboBox
            // 
            this.gameStateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gameStateComboBox.Enabled = false;
            this.gameStateComboBox.FormattingEnabled = true;
            this.gameStateComboBox.Items.AddRange(new object[] {
            "Not Available",
            "Available"});
            this.gameStateComboBox.Location = new System.Drawing.Point(118, 84);
            this.gameStateComboBox.Name = "gameStateComboBox";
            this.gameStateComboBox.Size = new System.Drawing.Size(504, 21);
            this.gameStateComboBox.TabIndex = 3;
            this.gameStateComboBox.SelectedIndexChanged += new System.EventHandler(this.gameStateComboBox_SelectedIndexChanged);
            // 
            // guessLocationButton
            // 
            this.guessLocationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.guessLocationButton.Enabled = false;
            this.guessLocationButton.Location = new System.Drawing.Point(547, 58);
            this.guessLocationButton.Name = "guessLocationButton";
            this.guessLocationButton.Size = new System.Drawing.Size(75, 20);
            this.guessLocationButton.TabIndex = 7;
            this.guessLocationButton.Text = "Guess";
            this.guessLocationButton.UseVisualStyleBackColor = true;
            this.guessLocationButton.Click += new System.EventHandler(this.guessLocationButton_Click);
            // 
            // modNameTextBox
            // 
            this.modNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modNameTextBox.Enabled = false;
            this.modNameTextBox.Location = new System.Drawing.Point(118, 32);
            this.modNameTextBox.Name = "modNameTextBox";
            this.modNameTextBox.Size = new System.Drawing.Size(504, 20);
            this.modNameTextBox.TabIndex = 12;
            this.modNameTextBox.TextChanged += new System.EventHandler(this.modNameTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 35);
            this.label4.MinimumSize = new System.Drawing.Size(100, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Mod Name:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Gta Dat files|gta*.dat|Dat files|*.dat|All files|*.*";
            this.openFileDialog1.Title = "Gta To Fps - Select Dat File";
            // 
            // SetInputGtaPathsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(634, 349);
            this.Controls.Add(this.modNameTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.guessLocationButton);
            this.Controls.Add(this.gameStateComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.setPathButton);
            this.Controls.Add(this.gameLocationTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gameNameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.inputGameListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetInputGtaPathsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gta To Fps - Input Gta Paths";
            this.Load += new System.EventHandler(this.SetInputGtaPathsForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
