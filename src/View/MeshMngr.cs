/*
 * Caches one Mesh per model, found by linear search, and builds Direct3D data for each cached mesh
 * that lacks it. FindOrCreate adds meshes, and CreateRequiredD3dMeshes then builds the missing
 * device data using the shared texture manager.
 */
using System.Collections;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.View
{
	public class MeshMngr
	{
        private ArrayList _meshes = new ArrayList();

        public Mesh Find(Data.Model.Base model)
        {
            foreach (Mesh mesh in _meshes)
            {
                // Models are matched by reference.
                if (mesh.Model == model)
                {
                    return mesh;
                }
            }

            return null;
        }

        public Mesh FindOrCreate(Data.Model.Base model)
        {
            Mesh result = Find(model);
            if (result == null)
            {
                result = new Mesh(model);
                _meshes.Add(result);
            }

            return result;
        }

        public void CreateRequiredD3dMeshes(Device device, TexdictMngr texdictCollection)
        {
            foreach (Mesh mesh in _meshes)
            {
                if (mesh.D3dDataCreated)
                {
                    continue;
                }

                mesh.GenerateD3dData(device, texdictCollection);
            }
        }
    }
}
