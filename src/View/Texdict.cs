/*
 * Wraps one texture-dictionary resource and holds one Direct3D texture for each entry of its
 * parsed data, in the same order. GenerateD3dData builds them and subscribes to the device's reset
 * event, so they are rebuilt after each reset. FindTexture maps a diffuse name to the texture at
 * the matching index. 16-bit entries become DXT textures and 32-bit entries become A8R8G8B8
 * textures.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using GtaToFps.Data;

namespace GtaToFps.View
{
	public class Texdict
	{
		private Data.Resource _resource;
		public Data.Resource Resource
		{
			get { return _resource; }
		}

		public bool D3dDataCreated
		{
			// This stays false when GenerateD3dData returned early because nothing was parsed.
			get { return _textures != null; }
		}

        private Texture[] _textures = null;

        public Texture FindTexture(string textureName, string alphaName)
        {
            // only the diffuse texture name is used for the lookup.
			Data.Texdict.ParsedData[] texdicts = (Data.Texdict.ParsedData[])_resource.ParsedData;
            for (int texdictIdx = 0; texdictIdx < texdicts.Length; texdictIdx++ )
            {
                // Exact, case-sensitive match, and the first match wins; the same index serves
                // both arrays because OnDeviceReset fills _textures in parsed-data order.
                if ( texdicts[texdictIdx].TextureName == textureName)
				{
                    return _textures[texdictIdx];
				}
            }

            return null;
        }

        public Texdict(Data.Resource resource)
        {
            _resource = resource;
        }

        public void GenerateD3dData(Device device)
        {
			if (_resource.ParsedData == null)
			{
                return;
			}

            GenerateTextures(device);
        }

        private void GenerateTextures(Device device)
        {
            // Textures in the default pool do not survive a device reset, so this handler rebuilds
            // them each time.
            device.DeviceReset += new EventHandler(OnDeviceReset);
            // A direct call, with the device as sender, builds the first set.
            OnDeviceReset(device, null);
        }

        private void OnDeviceReset(object sender, EventArgs e)
        {
            Device device = (Device)sender;

            Data.Texdict.ParsedData[] texturesData = (Data.Texdict.ParsedData[])_resource.ParsedData;
            // A fresh array is built on each run, and entries whose bit depth is neither 16 nor 32
            // stay null.
            _textures = new Texture[texturesData.Length];

            int texIdx = 0;
            foreach (Data.Texdict.ParsedData data in texturesData)
            {
                Texture texture = null;

                switch (data.BitsPerPixel)
                {
                    case 16:
                        texture = CreateTexture16(device, data);
                        break;
                    case 32:
                        texture = CreateTexture32(device, data);
                        break;
                }

                _textures[texIdx] = texture;

                texIdx++;
            }
        }

        private Texture CreateTexture16(Device device, Data.Texdict.ParsedData data)
        {
            Format format = Format.Dxt1;

            // DxtFormat 1 or 3 selects DXT1 or DXT3, and any other value keeps DXT1.
            switch (data.DxtFormat)
            {
                case 1:
                    format = Format.Dxt1;
                    break;
                case 3:
                    format = Format.Dxt3;
                    break;
            }

            // A level count of 0 requests a full mip chain, but only level 0 is written below.
            Texture texture = new Texture(
                device,
                data.Width,
                data.Height,
                0, 
                Usage.Dynamic,
                format, 
                Pool.Default);

            // Lock the top level with Discard, since its whole content is replaced.
            GraphicsStream gs = texture.LockRectangle(0, LockFlags.Discard);
            // Pixels is written unchanged, so it must already be in the texture's layout:
            // compressed blocks for DXT, or 4 bytes per pixel for A8R8G8B8.
            gs.Write(data.Pixels);
            texture.UnlockRectangle(0);

            return texture;
        }

        private Texture CreateTexture32(Device device, Data.Texdict.ParsedData data)
        {
            Texture texture = new Texture(
                device,
                data.Width,
                data.Height,
                0, 
                Usage.Dynamic,
                Format.A8R8G8B8,
                Pool.Default);

            // Lock the top level with Discard, since its whole content is replaced.
            GraphicsStream gs = texture.LockRectangle(0, LockFlags.Discard);
            gs.Write(data.Pixels);
            texture.UnlockRectangle(0);

            return texture;
        }
    }
}
