/*
 * Model loading in two steps: turn a resource into a data object, then build ParsedData from it
 * for one atomic index.
 */
using Microsoft.DirectX;

using GtaToFps.Renderer;
using GtaToFps.Importer;
using GtaToFps.Importer.RwTypes;

namespace GtaToFps.Data.Model
{
    public interface IParser
    {
        object GetDataObject(Resource dirEntry);
        ParsedData LoadFromDataObject(object dataObject, int atomicIdx);
    }
}
