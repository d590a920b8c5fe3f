/*
 * Tracks the models of selected scenery. It listens to the scenery pane's OnSelection event, keeps
 * the model of each selected scenery marked required, and queues them for drawing in the selected
 * state.
 */
using System.Collections;
using GtaToFps.Data;
using GtaToFps.Data.Model;
using GtaToFps.Forms.Panes;

namespace GtaToFps.View
{
    class Selection
    {
        private ArrayList _selection;

        public Selection(Manager panes)
        {
            _selection = new ArrayList();

            panes.Scenery.OnSelection += new SceneryPane.SelectionHandler(OnScenerySelection);
        }

        public void OnScenerySelection(Scenery scenery, bool isSelected)
        {
            // Needs at least one entry in Models and always uses the last one.
            Base model = (Base)scenery.Models[scenery.Models.Count-1];
            if(isSelected)
            {
                model.SetRequired(true);
                _selection.Add(model);
            }
            else
            {
                model.SetRequired(false);
                // ArrayList.Remove drops the first matching entry and does nothing if there is
                // none.
                _selection.Remove(model);
            }
        }

        public void AddToRenderQueue(RenderQueue renderQueue)
        {
            // Each selected model is queued with the IsSelected state.
            foreach(Base model in _selection)
                renderQueue.Add(model, RenderQueue.State.IsSelected);
        }
    }
}
