/*
 * Links one IDE definition to its model and texture-dictionary resources, which are looked up by
 * name. It also holds the definition's LOD partner and the IPL instances that use it. Building an
 * entry removes the first entry with the same Id from the list passed in.
 */
using System.Collections;
using GtaToFps.Data;
using static GtaToFps.Data.Scenery;
using GtaToFps.Utils;

namespace GtaToFps.Importer
{
    public class IdeEntry
    {
        public IdeData Data;
        public IdeEntry LodPartner;
        public Resource DffResource;
        public Resource TexdictResource;
        public ArrayList IplInstances = new ArrayList();

        public IdeEntry(IdeData ideData, ResourceMngr resourceMngr, ArrayList items)
        {
            this.Data = ideData;

            DffResource = resourceMngr.FindByFilename(this.Data.DffName);
            TexdictResource = resourceMngr.FindByFilename(this.Data.TexdictName);

            foreach (IdeEntry ide in items)
            {
                if (ide.Data.Id == this.Data.Id)
                {
                    // The break must follow Remove at once. Changing an ArrayList while a foreach
                    // is walking it makes the next step of the loop throw.
                    items.Remove(ide);
                    break;
                }
            }
        }
    }
}
