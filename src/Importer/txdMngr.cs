using System;
using System.Collections;

using GtaToFps.Data;
using GtaToFps.Importer.Gta3;
using GtaToFps.Importer.RwTypes;
using GtaToFps.Importer.RwPlugins;

namespace GtaToFps.Importer
{
    /// <summary>
    /// Collects a directory's resources whose filename ends in ".txd", keeping their order.
    /// EndsWith is case-sensitive here, so ".TXD" is left out.
    /// </summary>
    internal class TxdMngr
    {
        private ArrayList _resources = new ArrayList();

        public ArrayList Resources { get { return _resources; } }

        public TxdMngr(Dirs dir)
        {
            foreach(Resource resource in dir.Resources)
                if(resource.Filename.EndsWith(".txd"))
                    _resources.Add(resource);

        }
    }
}
