/*
 * A user control that shows log text in a read-only rich text box and also puts the latest line
 * into the first item of a status strip supplied by its owner. WriteLine appends each line with a
 * newline. The Clear Contents item in the box's context menu empties the box but leaves the status
 * text as it is.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GtaToFps.Forms.Panes
{
    public class LogPane : System.Windows.Forms.UserControl
    {
        private StatusStrip _statusStrip;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox logTextBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearContentsToolStripMenuItem;

        public LogPane(StatusStrip statusStrip)
        {
            InitializeComponent();

            PaneHelper.FixControl(this);

            _statusStrip = statusStrip;
        }

        public void WriteLine(string text)
        {
            logTextBox.Text += text + "\n";
            // The strip must hold at least one item. Each call overwrites that item, so only the
            // most recent line is shown there.
            _statusStrip.Items[0].Text = text;
        }


        #region Designer stuffs
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logTextBox = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // logTextBox
            // 
            this.logTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextBox.ContextMenuStrip = this.contextMenuStrip1;
            this.logTextBox.Location = new System.Drawing.Point(0, 0);
            this.logTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.Size = new System.Drawing.Size(300, 300);
            this.logTextBox.TabIndex = 0;
            this.logTextBox.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearContentsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 26);
            // 
            // clearContentsToolStripMenuItem
            // 
            this.clearContentsToolStripMenuItem.Name = "clearContentsToolStripMenuItem";
            this.clearContentsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearContentsToolStripMenuItem.Text = "&Clear Contents";
            this.clearContentsToolStripMenuItem.Click += new System.EventHandler(this.clearContentsToolStripMenuItem_Click);
            // 
            // LogPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.logTextBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LogPane";
            this.Size = new System.Drawing.Size(300, 300);
            this.Load += new System.EventHandler(this.LogPane_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void clearContentsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            logTextBox.Text = "";
        }

        private void LogPane_Load(object sender, System.EventArgs e)
        {
        }
    }
}
