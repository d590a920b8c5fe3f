/*
 * Builds an extension node by reading the children under the given header into Children.
 */
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwExtension : RwBase
    {
        public RwExtension(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children);
        }
    }
}
