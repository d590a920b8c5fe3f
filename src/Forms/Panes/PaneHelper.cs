/*
 * Enlarges a control by a fixed 49 by 46 pixels while layout of the control and its direct
 * children is suspended. It then gives the control 4 pixels of padding on every side. For example,
 * a 200×100 control becomes 249×146.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GtaToFps.Forms.Panes
{
    class PaneHelper
    {
        public static void FixControl(Control control)
        {          
            control.SuspendLayout();

            foreach (Control child in control.Controls)
            {
                child.SuspendLayout();
            }

            Point sizeIssues = new Point(49, 46);

            control.Size = new Size(control.Width + sizeIssues.X, control.Height + sizeIssues.Y);
            
            foreach (Control child in control.Controls)
            {
                child.ResumeLayout(false);
            }

            control.ResumeLayout(false);
            
            control.Padding = new Padding(4);
        }
    }
}
