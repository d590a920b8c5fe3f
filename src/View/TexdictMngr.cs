/*
 * Tracks each resource whose filename ends in ".txd" and lazily creates a Texdict with Direct3D
 * textures for each one that has parsed data. A texture lookup tries the given resource's
 * dictionary first, then the one for generic.txd. Lookups find nothing until
 * CreateRequiredD3dTextures has run, since FindTexdict searches only the Texdicts created there.
 */
using System;
using System.Collections;
using GtaToFps.Data;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.View
{
	public class TexdictMngr
	{
        private ArrayList _texdictResources = new ArrayList();
        private ArrayList _texdicts = new ArrayList();
        private ResourceMngr _resourceMngr;
        private Data.Resource _genericResource;

        public Texture FindTexture(string textureName, string alphaName, Data.Resource resource)
        {
            Texture result = null;

            Texdict texdict = FindTexdict(resource);
            if (texdict != null)
            {
                result = texdict.FindTexture(textureName, alphaName);
            }

            // search for texture in default resource as well.
            if (result == null && _genericResource != null)
            {
                texdict = FindTexdict(_genericResource);
                if (texdict != null)
                {
                    result = texdict.FindTexture(textureName, alphaName);
                }
            }

            return result;
        }

        public TexdictMngr(ResourceMngr resourceMngr)
        {
            _resourceMngr = resourceMngr;

            // find the map for generic.txd - we always search that one as well
            _genericResource = _resourceMngr.FindByFilename("generic.txd");
            if (_genericResource != null)
            {
                // generic.txd is loaded up front, while other ".txd" resources are built only
                // after something else has parsed them.
                _resourceMngr.Load(_genericResource);
                new Texdict(_genericResource);
            }

            foreach (Data.Resource resource in resourceMngr.Resources)
            {
                // EndsWith here is case-sensitive, so "X.TXD" is skipped.
                if (!resource.Filename.EndsWith(".txd"))
                {
                    continue;
                }

                _texdictResources.Add(resource);
            }
        }

        private Texdict FindTexdict(Data.Resource resource)
        {
            // A null resource, such as a missing generic.txd, gives null.
            if (resource == null)
            {
                return null;
            }

            foreach (Texdict texdict in _texdicts)
            {
                if (texdict.Resource == resource)
                {
                    return texdict;
                }
            }

            return null;
        }

        public void CreateRequiredD3dTextures(Device device)
        {
            foreach (Data.Resource resource in _texdictResources)
            {
				// Unparsed resources are skipped and tried again on the next call.
				if (resource.ParsedData == null)
				{
                    continue;
				}

                Texdict texdict = FindTexdict(resource);
                if (texdict == null)
                {
                    texdict = new Texdict(resource);
                    _texdicts.Add(texdict);
                }

                // Each Texdict builds its textures once; after that, device resets are handled by
                // its own handler.
                if (!texdict.D3dDataCreated)
                {
                    texdict.GenerateD3dData(device);
                }
            }
        }
    }
}
