/*
 * Wraps one parsed placement with its linked ide definition and a flag that is set once the
 * placement has become models.
 */
namespace GtaToFps.Importer
{
    public class IplEntry
    {
        public IplData Data;
        public IdeEntry IdeEntry;
        public bool Processed;
        
        public int DebugTag;

        public IplEntry(IplData iplData)
        {
            Data = iplData;
        }
    }
}
