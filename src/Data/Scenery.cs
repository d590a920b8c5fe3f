using System.Collections;
using GtaToFps.Data.Model;

namespace GtaToFps.Data
{
	/// <summary>
	/// This class represents a combination of both a DFF and an Txd
    /// resources, which are frequently loaded together in the GTA3
    /// world.  It is convenient to represent them here, as to draw
    /// the model, we need the DFF and the Txd simultaneously.  This
    /// makes rendering easier.
	/// </summary>
	public class Scenery
	{
        #region Lod Levels

        public enum Lod
        {
            Low,
            Medium,
            High
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps _models sorted by descending Lod, and within equal Lod by ascending VisibilityMax;
        /// equal keys go after existing ones. E.g. High, High(vis 100), Medium inserts High(vis 50)
        /// before High(vis 100).
        /// </summary>
        public void AddModel(Model.Base newModel)
        {
            int i = 0;
            foreach (Model.Base model in _models)
            {
                if (model.Lod < newModel.Lod ||
                   (model.Lod == newModel.Lod && model.VisibilityMax > newModel.VisibilityMax))
                {
                    break;
                }

                i += 1;
            }

            _models.Insert(i, newModel);
        }

        #endregion
        #region Data Vars

        private ArrayList _models = new ArrayList();
        #endregion
        #region Data Accessors

        public System.Collections.ArrayList Models
        {
            get { return _models; }
        }
        #endregion
	}
}
