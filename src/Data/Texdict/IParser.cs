/*
 * Turns one texture dictionary resource into an array of parsed entries.
 */
using GtaToFps.Renderer;

namespace GtaToFps.Data.Texdict
{
    public interface IParser
    {
        ParsedData[] GetData(Resource dirEntry);
    }
}
