/*
 * Reference-counts a fixed array of resources. Load increments a resource's count and, the first
 * time only, parses it with the resource's own parser. Unload only decrements the count.
 * FindByFilename returns the first exact filename match, or null.
 */
namespace GtaToFps.Data
{
	/// <summary>
	/// Summary description for ResourceMngr.
	/// </summary>
	public class ResourceMngr
	{
		public void Load(Resource resource)
		{
			resource.ReferenceCount++;
			if (resource.ParsedData == null)
			{
				resource.ParsedData = resource.Parser.ParseResourceData(resource);
			}
		}

		public void Unload(Resource resource)
		{
			resource.ReferenceCount--;
		}

		public Resource FindByFilename(string filename)
		{
			foreach (Resource resource in _resources)
			{
				if (resource.Filename == filename)
				{
					return resource;
				}
			}

			return null;
		}

		public ResourceMngr(Resource[] resources)
		{
			_resources = resources;
		}

		public Resource[] Resources { get { return _resources; } }

		private Resource[] _resources;
	}
}
