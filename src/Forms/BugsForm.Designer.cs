namespace GtaToFps.Forms
{
    partial class BugsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Pane contents not sized correctly on XP");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Toolbar does nothing");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Editor", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Can run out of video memory and crash");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Some transparent textures not rendered correctly");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("All Games", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Some textures not loading correctly");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Gta 3", new System.Windows.Forms.TreeNode[] {
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Interiors are not loaded");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Gta Vice City", new System.Windows.Forms.TreeNode[] {
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Bugs", new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode6,
            treeNode8,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Add loading / saving of projects");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Add multiple cameras and more camera controls");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Editor", new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Add loading");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Gta San Andreas", new System.Windows.Forms.TreeNode[] {
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("To Do", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode16});
            this.okButton = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node13";
            treeNode1.Text = "Pane contents not sized correctly on XP";
            treeNode2.Name = "Node14";
            treeNode2.Text = "Toolbar does nothing";
            treeNode3.Name = "Node12";
            treeNode3.Text = "Editor";
            treeNode4.Name = "Node4";
            treeNode4.Text = "Can run out of video memory and crash";
            treeNode5.Name = "Node9";
            treeNode5.Text = "Some transparent textures not rendered correctly";
            treeNode6.Name = "Node5";
            treeNode6.Text = "All Games";
            treeNode7.Name = "Node8";
            treeNode7.Text = "Some textures not loading correctly";
            treeNode8.Name = "Node6";
            treeNode8.Text = "Gta 3";
            treeNode9.Name = "Node1";
            treeNode9.Text = "Interiors are not loaded";
            treeNode10.Name = "Node0";
            treeNode10.Text = "Gta Vice City";
            treeNode11.Name = "Node0";
            treeNode11.Text = "Bugs";
            treeNode12.Name = "Node17";
            treeNode12.Text = "Add loading / saving of projects";
            treeNode13.Name = "Node16";
            treeNode13.Text = "Add multiple cameras and more camera controls";
            treeNode14.Name = "Node11";
            treeNode14.Text = "Editor";
            treeNode15.Name = "Node3";
            treeNode15.Text = "Add loading";
            treeNode16.Name = "Node10";
            treeNode16.Text = "Gta San Andreas";
            treeNode17.Name = "Node1";
            treeNode17.Text = "To Do";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode17});
            this.treeView1.Size = new System.Drawing.Size(470, 211);
            this.treeView1.TabIndex = 5;
            // 
            // BugsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 264);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BugsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gta To Fps - Bugs / To Do";
            this.Load += new System.EventHandler(this.BugsForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TreeView treeView1;
    }
}
