/*
 * Fixed-size, centred tool window that lists release notes as a tree of version nodes with their
 * sub-items. InitializeComponent builds the whole tree in advance. The Load handler then expands
 * every node so all notes show without clicking. The OK button carries DialogResult.OK, so it
 * closes the dialog when the dialog is shown modally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GtaToFps.Forms
{
    public class VersionHistoryForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TreeView treeView1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode(
                "Ipls and Ides can have blank lines");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode(
                "Bugfixes", new System.Windows.Forms.TreeNode[] { treeNode7 });
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode(
                "Some invalid ipl and ide entries reported");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode(
                "Version 0.1.2 (4 June 2007)", new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode(
                "Accessed via [Settings | Set Input Gta Paths...] dialog. " +
                "Use the new context menu (right click) on the list of games.");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode(
                "Allows game mod selection", new System.Windows.Forms.TreeNode[] { treeNode11 });
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode(
                "Version 0.1.1 (31 May 2007)", new System.Windows.Forms.TreeNode[] { treeNode12 });
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode(
                "Initial release");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode(
                "Imports vanilla Gta 3 and Gta VC");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode(
                "Version 0.1.0 (24 May 2007)", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15});
            this.okButton = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                    System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(407, 229);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Anchor =
                ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top |
                    System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            treeNode7.Name = "Node2";
            treeNode7.Text = "Ipls and Ides can have blank lines";
            treeNode8.Name = "Node1";
            treeNode8.Text = "Bugfixes";
            treeNode9.Name = "Node3";
            treeNode9.Text = "Some invalid ipl and ide entries reported";
            treeNode10.Name = "Node0";
            treeNode10.Text = "Version 0.1.2 (4 June 2007)";
            treeNode11.Name = "Node0";
            treeNode11.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode11.Text = "Accessed via [Settings | Set Input Gta Paths...] dialog. Use the new context menu (right click) on the list of games.";
            treeNode12.Name = "Node1";
            treeNode12.Text = "Allows game mod selection";
            treeNode13.Name = "Node0";
            treeNode13.Text = "Version 0.1.1 (31 May 2007)";
            treeNode14.Name = "Node1";
            treeNode14.Text = "Initial release";
            treeNode15.Name = "Node2";
            treeNode15.Text = "Imports vanilla Gta 3 and Gta VC";
            treeNode16.Name = "Node0";
            treeNode16.Text = "Version 0.1.0 (24 May 2007)";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode10,
                treeNode13, treeNode16 });
            this.treeView1.Size = new System.Drawing.Size(470, 211);
            this.treeView1.TabIndex = 5;
            // 
            // VersionHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 264);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VersionHistoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gta To Fps - Version History";
            this.Load += new System.EventHandler(this.VersionHistoryForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public VersionHistoryForm()
        {
            InitializeComponent();
        }

        private void VersionHistoryForm_Load(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }
    }
}
