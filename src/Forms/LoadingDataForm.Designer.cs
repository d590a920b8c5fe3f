namespace GtaToFps.Forms
{
    partial class LoadingDataForm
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
            this.dirLabel = new System.Windows.Forms.Label();
            this.dirProgressBar = new System.Windows.Forms.ProgressBar();
            this.ideLabel = new System.Windows.Forms.Label();
            this.ideProgressBar = new System.Windows.Forms.ProgressBar();
            this.iplLabel = new System.Windows.Forms.Label();
            this.iplProgressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // dirLabel
            // 
            this.dirLabel.AutoSize = true;
            this.dirLabel.Location = new System.Drawing.Point(12, 15);
            this.dirLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.dirLabel.Name = "dirLabel";
            this.dirLabel.Size = new System.Drawing.Size(100, 13);
            this.dirLabel.TabIndex = 0;
            this.dirLabel.Text = "Archive Directory:";
            // 
            // dirProgressBar
            // 
            this.dirProgressBar.Location = new System.Drawing.Point(118, 12);
            this.dirProgressBar.Name = "dirProgressBar";
            this.dirProgressBar.Size = new System.Drawing.Size(254, 20);
            this.dirProgressBar.TabIndex = 1;
            // 
            // ideLabel
            // 
            this.ideLabel.AutoSize = true;
            this.ideLabel.Location = new System.Drawing.Point(12, 41);
            this.ideLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.ideLabel.Name = "ideLabel";
            this.ideLabel.Size = new System.Drawing.Size(100, 13);
            this.ideLabel.TabIndex = 2;
            this.ideLabel.Text = "Ide Files:";
            // 
            // ideProgressBar
            // 
            this.ideProgressBar.Location = new System.Drawing.Point(118, 38);
            this.ideProgressBar.Name = "ideProgressBar";
            this.ideProgressBar.Size = new System.Drawing.Size(254, 20);
            this.ideProgressBar.TabIndex = 3;
            // 
            // iplLabel
            // 
            this.iplLabel.AutoSize = true;
            this.iplLabel.Location = new System.Drawing.Point(12, 67);
            this.iplLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.iplLabel.Name = "iplLabel";
            this.iplLabel.Size = new System.Drawing.Size(100, 13);
            this.iplLabel.TabIndex = 4;
            this.iplLabel.Text = "Ipl Files:";
            // 
            // iplProgressBar
            // 
            this.iplProgressBar.Location = new System.Drawing.Point(118, 64);
            this.iplProgressBar.Name = "iplProgressBar";
            this.iplProgressBar.Size = new System.Drawing.Size(254, 20);
            this.iplProgressBar.TabIndex = 5;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // LoadingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 96);
            this.ControlBox = false;
            this.Controls.Add(this.iplProgressBar);
            this.Controls.Add(this.iplLabel);
            this.Controls.Add(this.ideProgressBar);
            this.Controls.Add(this.ideLabel);
            this.Controls.Add(this.dirProgressBar);
            this.Controls.Add(this.dirLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadingDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gta To Fps - Loading ";
            this.Load += new System.EventHandler(this.LoadingDataForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label dirLabel;
        private System.Windows.Forms.ProgressBar dirProgressBar;
        private System.Windows.Forms.Label ideLabel;
        private System.Windows.Forms.ProgressBar ideProgressBar;
        private System.Windows.Forms.Label iplLabel;
        private System.Windows.Forms.ProgressBar iplProgressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
