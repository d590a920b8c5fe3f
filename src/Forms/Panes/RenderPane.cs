using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.Forms.Panes
{
    /// <summary>
    /// The 3D view. A device control takes the place of the placeholder panel; each frame draws
    /// the open project's view, and nothing while no project is open.
    /// </summary>
    public class RenderPane : UserControl, Renderer.D3D.IEvents
    {
        #region Variables

        private Renderer.D3D.Control _deviceControl;
        private View.ViewMngr _viewMngr;

        #endregion
        #region Windows Form Designer genereated variables
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel placeholderPanel;

        #endregion

        #region Constructor

        public RenderPane()
        {
            InitializeComponent();

            _deviceControl = new Renderer.D3D.Control(placeholderPanel, this);
            // The wheel goes to the focused control, and the device control cannot take focus, so
            // a click on it focuses this pane, whose MouseWheel steers the camera.
            _deviceControl.MouseDown += new MouseEventHandler(deviceControl_MouseDown);
        }

        #endregion
        #region Data Accessors

        internal Renderer.D3D.Control DeviceControl
        {
            get { return _deviceControl; }
        }

        /// <summary>
        /// The open project's view; null while no project is open.
        /// </summary>
        public View.ViewMngr ViewMngr
        {
            get { return _viewMngr; }
            set { _viewMngr = value; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Draws one frame now.
        /// </summary>
        public void Render()
        {
            _deviceControl.RenderNow();
        }

        public void OnRender(Device device)
        {
            if (_viewMngr != null)
            {
                _viewMngr.OnRender(device);
            }
        }

        #endregion
        #region Events

        private void deviceControl_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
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
            this.placeholderPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // placeholderPanel
            // 
            this.placeholderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.placeholderPanel.Location = new System.Drawing.Point(0, 0);
            this.placeholderPanel.Name = "placeholderPanel";
            this.placeholderPanel.Size = new System.Drawing.Size(300, 300);
            this.placeholderPanel.TabIndex = 0;
            // 
            // RenderPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.Controls.Add(this.placeholderPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RenderPane";
            this.Size = new System.Drawing.Size(300, 300);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
