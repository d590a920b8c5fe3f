/*
 * Wraps one placed model that shares a model resource and a texture dictionary resource through
 * ResourceMngr. SetRequired(true) takes a reference on both resources and caches the atomic at
 * _atomicIdx from the model resource's ParsedData array. SetRequired(false) releases both
 * references. The cached data is never reselected, so SetAtomicIdx must be called before the first
 * successful SetRequired(true).
 */
using Microsoft.DirectX;
using GtaToFps.Utils;

namespace GtaToFps.Data.Model
{
	public class Base
	{
		public bool HasAlpha;
		public float VisibilityMax;
		public float VisibilityMin;
		public Matrix Matrix;
		public Scenery.Lod Lod;
		public int DebugId;
		public int DebugTag;

		public Resource ModelResource { get { return _modelResource; } }
		public Resource TexdictResource { get { return _texdictResource; } }
		public DisplayData DisplayData { get { return _displayData; } }
		public ParsedData Data { get { return _data; } }

		public void SetAtomicIdx(int idx)
		{
			_atomicIdx = idx;
		}

		public Base(ResourceMngr resourceMngr, Resource modelResource, Resource texdictResource, int id, Scenery.Lod lod)
		{
			_resourceMngr = resourceMngr;
			_modelResource = modelResource;
			_texdictResource = texdictResource;
			Lod = lod;
			_atomicIdx = 0;
			_linkedModel = null;
			_displayData = new DisplayData();
		}

		public void SetRequired(bool isRequired)
		{
			if (isRequired)
			{
				_resourceMngr.Load(_modelResource);
				_resourceMngr.Load(_texdictResource);
				if (_data != null) { return; }
				ParsedData[] data = (ParsedData[])_modelResource.ParsedData;
				// If the model has fewer than _atomicIdx + 1 atomics, _data stays null and the
				// lookup is retried on the next call.
				if (data.Length > _atomicIdx)
				{
					_data = data[_atomicIdx];
                }
			}
			else
			{
				_resourceMngr.Unload(_modelResource);
				_resourceMngr.Unload(_texdictResource);
			}
		}

		private int _atomicIdx;
		private Base _linkedModel;

		private ResourceMngr _resourceMngr;
		private Resource _modelResource;
		private Resource _texdictResource;
		private DisplayData _displayData;
		private ParsedData _data;
	}
}
