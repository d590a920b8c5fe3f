using GtaToFps.Data.Model;

namespace GtaToFps.View
{
    /// <summary>
    /// Represents the state that was set with RenderQueue.Add().
    /// </summary>
    class RenderQueueEntry 
    {
        #region Data Vars

        /// <summary>
        /// Per-frame record of one queued draw; entries are discarded when RenderQueue.Render
        /// clears the queues.
        /// </summary>
        private GtaToFps.Data.Model.Base _model;
        private RenderQueue.State        _state;
        private Mesh                     _mesh;
        private float                    _distanceFromCamera;

        #endregion
        #region Data Accessors

        public GtaToFps.Data.Model.Base Model
        {
            get { return _model; }
        }
        /// <summary>
        /// Set by RenderQueue.ProcessVisiblity; null until then, and Render would then fail.
        /// </summary>
        public Mesh MeshForThisFrame
        {
            get { return _mesh; }
            set { _mesh = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new RenderQueueEntry
        /// </summary>
        public RenderQueueEntry(GtaToFps.Data.Model.Base model, RenderQueue.State state, float distanceFromCamera)
        {
            _model = model;
            // State and distance are stored but not read.
            _state = state;
            _distanceFromCamera = distanceFromCamera;
        }
    }
}
