/*
 * An IExporter implementation whose body holds only an empty constructor.
 */
using System.Windows.Forms;

using GtaToFps.Data;
using GtaToFps.Data.Model;

namespace GtaToFps.Exporter
{
    public class Et : IExporter
    {
        public Et()
        {
        }
    }
}
