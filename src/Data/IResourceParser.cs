/*
 * Turns a loaded Resource into a parsed object whose type each parser decides.
 */
namespace GtaToFps.Data
{
    public interface IResourceParser
    {
        object ParseResourceData(Resource input);
    }
}
