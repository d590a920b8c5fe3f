/*
 * Locates a resource as Offset and Length inside ParentFilename, with its parser, parsed data and
 * reference count; -1 marks unset.
 */
namespace GtaToFps.Data
{
    public class Resource
    {
        public string     Filename       = "filename_not_initialised";
        public string     ParentFilename = "source_filename_not_initialised";
        public int        Offset         = -1;
        public int        Length         = -1;
        public IResourceParser Parser;
        public object     ParsedData;
        public int        ReferenceCount;
    }
}
