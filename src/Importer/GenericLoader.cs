/*
 * Turns the game's directory, ide and ipl data into a list of Scenery objects. Each Scenery holds
 * the models of one placed instance and, where one can be matched, its LOD partner. The
 * constructor runs its steps in a fixed order: build resources from the directory, attach dff and
 * txd parsers by file extension, load ide definitions and ipl placements, link each placement to
 * its definition while dropping orphans and duplicates, group placements into sceneries, then set
 * a minimum visibility on lone medium LODs. Linking must come before grouping, because grouping
 * reads IplEntry.IdeEntry and each definition's list of instances.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Microsoft.DirectX;

using GtaToFps.Data;
using Model = GtaToFps.Data.Model;

namespace GtaToFps.Importer
{
    class GenericLoader
    {
        ResourceMngr _resourceMngr;
        /// <summary>
        /// Gets one Scenery per unprocessed ipl placement. CreateSceneryColl fills it and
        /// TweakVisibilityDistances then adjusts it.
        /// </summary>
        ArrayList _sceneryColl = new ArrayList();
        ArrayList _texdictColl = new ArrayList();
        IdeEntry[] _ideEntries;

        public ArrayList SceneryColl
        {
            get { return _sceneryColl; }
        }

        public ResourceMngr ResourceMngr
        {
            get { return _resourceMngr; }
        }

        public IdeEntry[] IdeEntries
        {
            get { return _ideEntries; }
        }

        public GenericLoader(IGameLoader gameLoader, BackgroundWorker bw, ArrayList messages)
        {
            // The trailing 0, 1 and 2 passed to the managers are their stage numbers when
            // reporting to the background worker.
            Dirs dirs = new Dirs(gameLoader, bw, 0);
            _resourceMngr = new ResourceMngr(dirs.Resources);

            LinkParsersToResources(gameLoader, _resourceMngr.Resources);
            
            IdeMngr ide = new IdeMngr(gameLoader, _resourceMngr, bw, 1, messages);
            IplMngr ipl = new IplMngr(gameLoader, bw, 2, messages);
            LinkIplsToIdes(ide, ipl);

            CreateSceneryColl(ipl);
            TweakVisibilityDistances(gameLoader);

            _ideEntries = ide.Items;
        }

        /// <summary>
        /// Matches by filename suffix. The match is case-sensitive because EndsWith is called
        /// without a comparison option. Resources with any other suffix keep whatever Parser they
        /// already had.
        /// </summary>
        void LinkParsersToResources(IGameLoader gameLoader, Resource[] resources)
        {
            IResourceParser dff = gameLoader.DffCreateParser();
            IResourceParser txd = gameLoader.TxdCreateParser();

            foreach (Resource entry in resources)
            {
                if (entry.Filename.EndsWith(".dff"))
                {
                    entry.Parser = dff;
                    continue;
                }

                if (entry.Filename.EndsWith(".txd"))
                {
                    entry.Parser = txd;
                    continue;
                }

                if (entry.Filename.EndsWith(".ipl")) continue;
                if (entry.Filename.EndsWith(".col")) continue;
                if (entry.Filename.EndsWith(".dat")) continue;
                if (entry.Filename.EndsWith(".ifp")) continue;
            }
        }

        private void LinkIplsToIdes(IdeMngr ide, IplMngr ipl)
        {
            // Walks the placements with a manual index. Removing an entry shifts the next one into
            // slot i, so i only advances when an entry is kept.
            for (int i = 0; i < ipl.Items.Count; )
            {
                IplEntry iplEntry = (IplEntry)ipl.Items[i];

                // The placement id is used directly as an array index, so every id must lie within
                // ide.Items. An id whose slot is null has no definition, and its placement is
                // removed.
                IdeEntry ideEntry = ide.Items[iplEntry.Data.Id];
                bool match = false;

                if (ideEntry == null) match = true;
                else
                {
                    // A placement whose matrix equals one already linked to the same definition is
                    // a duplicate. For example, of two id 5 placements with identical matrices,
                    // only the first is kept.
                    foreach (IplEntry duplicate in ideEntry.IplInstances)
                    {
                        if (duplicate.Data.Matrix != iplEntry.Data.Matrix) continue;
                        match = true;
                        break;
                    }
                }

                if (match)
                {
                    ipl.Items.Remove(iplEntry);
                    continue;
                }
                
                // The link is made in both directions. CreateSceneryColl reads the definition's
                // instance list and CreateAndAddModel reads the placement's IdeEntry.
                ideEntry.IplInstances.Add(iplEntry);
                iplEntry.IdeEntry = ideEntry;

                i++;
            }
        }

        private void CreateSceneryColl(IplMngr ipls)
        {
            foreach (IplEntry iplEntry in ipls.Items)
            {
                // A placement already pulled into an earlier scenery as a LOD partner is marked
                // Processed and is skipped here, so it gets no scenery of its own.
                if (iplEntry.Processed) continue;

                Scenery scenery = new Scenery();

                CreateAndAddModel(scenery, iplEntry);

                // When the definition and its LOD partner each have exactly one placement, those
                // two placements are paired without a distance check.
                if (iplEntry.IdeEntry.IplInstances.Count == 1 && 
                    iplEntry.IdeEntry.LodPartner != null &&
                     iplEntry.IdeEntry.LodPartner.IplInstances.Count == 1)
                {
                    CreateAndAddModel(scenery,
                        (IplEntry)iplEntry.IdeEntry.LodPartner.IplInstances[0]);
                }
                else if (iplEntry.IdeEntry.LodPartner != null && 
                    iplEntry.IdeEntry.LodPartner.IplInstances.Count > 0)
                {
                    // Otherwise the partner placement is chosen by horizontal distance. M41 and
                    // M43 are the X and Z translation, Y is ignored, and the squared distance must
                    // be under 10. For example, (100, 200) against (102, 201) gives 4 + 1 = 5,
                    // which qualifies.
                    int instanceCount = 0;
                    IplEntry chosenOne = null;
                    foreach (IplEntry lodInstance in 
                        iplEntry.IdeEntry.LodPartner.IplInstances)
                    {
                        Vector3 instanceDiff =
                            new Vector3(iplEntry.Data.Matrix.M41, 0, iplEntry.Data.Matrix.M43);
                        instanceDiff -= 
                            new Vector3(lodInstance.Data.Matrix.M41, 0, lodInstance.Data.Matrix.M43);
                        float length = instanceDiff.LengthSq();

                        if (length < 10)
                        {
                            chosenOne = lodInstance;
                            instanceCount++;
                        }
                    }

                    // A partner is added only when the match is unambiguous. With no placement in
                    // range, or with several, the scenery keeps just this placement's models.
                    if (instanceCount == 1)
                    {
                        CreateAndAddModel(scenery, chosenOne);
                    }
                }
                
                _sceneryColl.Add(scenery);
            }
        }

        private void CreateAndAddModel(
            Scenery scenery, IplEntry iplEntry)
        {
            IdeEntry ideEntry = iplEntry.IdeEntry;
            // Adds one model per draw distance. Atomic indices run in reverse order of the
            // draw-distance list: with two distances, DrawDistances[0] goes with atomic 1 and
            // DrawDistances[1] with atomic 0.
            for (int atomicIdx = 0; atomicIdx < ideEntry.Data.DrawDistances.Length; atomicIdx++)
            {
                Model.Base model = new Model.Base(_resourceMngr,
                    _resourceMngr.FindByFilename(ideEntry.Data.DffName),
                    _resourceMngr.FindByFilename(ideEntry.Data.TexdictName),
                    ideEntry.Data.Id,
                    ideEntry.Data.Lod);

                model.SetAtomicIdx(ideEntry.Data.DrawDistances.Length - 1 - atomicIdx);
                // The HasAlpha render flag marks the model as alpha blended.
                model.HasAlpha = (ideEntry.Data.RenderFlags & (int)IdeData.Flags.HasAlpha) != 0;
			    model.DisplayData.Id = iplEntry.Data.Id;
			    model.DisplayData.Filename = ideEntry.Data.DffName;
                model.DebugId = iplEntry.IdeEntry.Data.Id;
                model.DebugTag = iplEntry.DebugTag;
                model.Matrix = iplEntry.Data.Matrix;
                model.VisibilityMax = ideEntry.Data.DrawDistances[atomicIdx];
                // VisibilityMax is stored squared, e.g. 300 becomes 90000. This is the same form
                // as the VisibilityMin set in TweakVisibilityDistances.
                model.VisibilityMax *= model.VisibilityMax;
                scenery.AddModel(model);
            }

            // The placement is marked Processed even when its definition has no draw distances and
            // so added no model.
            iplEntry.Processed = true;
        }

        private void TweakVisibilityDistances(IGameLoader gameLoader)
        {
            // The distance is squared to match VisibilityMax, e.g. 150 becomes 22500.
            float minDistance = gameLoader.IdeMediumLodMinDistance;
            minDistance *= minDistance;

            foreach (Scenery scenery in _sceneryColl)
            {
                // Only a scenery made of one medium-LOD model gets a minimum. A scenery with a
                // paired partner or with several atomics has more than one model and is left
                // unchanged.
                if (scenery.Models.Count != 1) continue;
                Model.Base model = (Model.Base)scenery.Models[0];

                if (model.Lod != Scenery.Lod.Medium) continue;
                model.VisibilityMin = minDistance;
            }
        }
    }
}
