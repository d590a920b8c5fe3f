/*
 * Lets a form hand its visibility and camera menu items to a caller, and enable or disable its
 * items together.
 */
using System.Windows.Forms;

namespace GtaToFps.Data
{
    public interface IProjectAttachForm
    {
        void GetVisibilityFormItems(
            out ToolStripMenuItem[] visibility, out ToolStripMenuItem doubleDrawDistance);

        void GetCameraFormItems(
            out ToolStripMenuItem[] cameras);

        void EnableFormItems(bool enable);
    }
}
