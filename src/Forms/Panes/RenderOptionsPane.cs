/*
 * Lays out a fixed pane with a low-detail checkbox and distance field, a time-of-day field and a
 * wireframe checkbox. The controls are private and no change handlers are attached here, so this
 * class never reads their values.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GtaToFps.Data;

namespace GtaToFps.Forms.Panes
{
	/// <summary>
	/// Summary description for RenderOptionsPane.
	/// </summary>
	public class RenderOptionsPane : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox lowDetailCheckBox;
		private System.Windows.Forms.NumericUpDown lowDistanceNumeric;
		private System.Windows.Forms.NumericUpDown timeOfDayNumeric;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBox1;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; base.Dispose takes care of the child
			// controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lowDetailCheckBox = new System.Windows.Forms.CheckBox();
			this.lowDistanceNumeric = new System.Windows.Forms.NumericUpDown();
			this.timeOfDayNumeric = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.lowDistanceNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeOfDayNumeric)).BeginInit();
			this.SuspendLayout();
			// 
			// lowDetailCheckBox
			// 
			this.lowDetailCheckBox.AutoSize = true;
			this.lowDetailCheckBox.Location = new System.Drawing.Point(0, 3);
			this.lowDetailCheckBox.MinimumSize = new System.Drawing.Size(100, 0);
			this.lowDetailCheckBox.Name = "lowDetailCheckBox";
			this.lowDetailCheckBox.Size = new System.Drawing.Size(100, 17);
			this.lowDetailCheckBox.TabIndex = 0;
			this.lowDetailCheckBox.Text = "Low Detail:";
			this.lowDetailCheckBox.UseVisualStyleBackColor = true;
			// 
			// lowDistanceNumeric
			// 
			this.lowDistanceNumeric.Location = new System.Drawing.Point(106, 0);
			this.lowDistanceNumeric.Name = "lowDistanceNumeric";
			this.lowDistanceNumeric.Size = new System.Drawing.Size(100, 20);
			this.lowDistanceNumeric.TabIndex = 1;
			// 
			// timeOfDayNumeric
			// 
			this.timeOfDayNumeric.Location = new System.Drawing.Point(106, 26);
			this.timeOfDayNumeric.Name = "timeOfDayNumeric";
			this.timeOfDayNumeric.Size = new System.Drawing.Size(100, 20);
			this.timeOfDayNumeric.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 28);
			this.label1.MinimumSize = new System.Drawing.Size(100, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Time of Day:";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(0, 54);
			this.checkBox1.MinimumSize = new System.Drawing.Size(100, 0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(100, 17);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "Wireframe";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// RenderOptionsPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.timeOfDayNumeric);
			this.Controls.Add(this.lowDistanceNumeric);
			this.Controls.Add(this.lowDetailCheckBox);
			this.Name = "RenderOptionsPane";
			this.Size = new System.Drawing.Size(300, 300);
			((System.ComponentModel.ISupportInitialize)(this.lowDistanceNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeOfDayNumeric)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public RenderOptionsPane()
		{
			InitializeComponent();
		}
	}
}
