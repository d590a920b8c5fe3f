/*
 * Picks at most one model per scenery item each frame and queues it for rendering, holding a
 * reference on each picked model until PostRender releases it. The LOD mode and the draw-distance
 * doubling flag arrive through the project's visibility update event. In the two fixed modes, the
 * first model with the wanted LOD is chosen. In game mode, the first non-Low model whose distance
 * band contains the viewer is chosen.
 */
using System.Collections;
using Microsoft.DirectX;
using GtaToFps.Data;
using GtaToFps.Renderer;

namespace GtaToFps.View
{
	/// <summary>
	/// Summary description for Visibility.
	/// </summary>
	public class Visibility
	{
		public Visibility(Project project, Forms.Panes.Manager panes)
		{
			_rendered = new ArrayList();
			_sceneryColl = project.SceneryColl;
			Data.Project.OnVisibilityDataUpdate += new Project.VisibilityDataHandler(Project_OnVisibilityDataUpdate);
		}

		public void AddToRenderQueue(RenderQueue renderQueue, Vector3 center)
		{
			// Distances are measured on the ground plane only.
			center.Y = 0.0f;

			if (_sceneryColl == null) { return; }

			foreach (Scenery scenery in _sceneryColl)
			{
				Data.Model.Base chosenModel = null;
				float distance = 0.0f;
				foreach (Data.Model.Base model in scenery.Models)
				{
					switch (_visibility)
					{
						case Project.Visibility.AllLow:
							if (model.Lod == Scenery.Lod.Low)
							{
								chosenModel = model;
							}
							break;
						case Project.Visibility.AllMedium:
							if (model.Lod == Scenery.Lod.Medium)
							{
								chosenModel = model;
							}
							break;
						case Project.Visibility.Game:
							if (model.Lod == Scenery.Lod.Low)
							{
								continue;
							}
							Vector3 vector3 = new Vector3(model.Matrix.M41, 0.0f, model.Matrix.M43);
							vector3.Subtract(center);
							float realDistance = vector3.Length();
							// The queue receives the true squared distance, but the band test
							// below halves the distance when doubling is on. At 200 units it
							// compares 10000, not 40000, against the model's squared limits.
							distance = realDistance * realDistance;

							if (_doubleDrawDistance)
							{
								realDistance *= 0.5f;
							}
							realDistance *= realDistance;

							if (realDistance < model.VisibilityMax && realDistance >= model.VisibilityMin)
							{
								chosenModel = model;
							}
							break;
					}

					if (chosenModel != null)
					{
						break;
					}
				}
				if (chosenModel != null)
				{
					chosenModel.SetRequired(true);
					RenderQueue.State state = chosenModel.HasAlpha ? RenderQueue.State.HasAlpha : 0;
					renderQueue.Add(chosenModel, state, distance);
					_rendered.Add(chosenModel);
				}
			}
		}

		/// <summary>
		/// Must follow each AddToRenderQueue so that every SetRequired(true) is matched by a
		/// release.
		/// </summary>
		public void PostRender()
		{
			foreach (Data.Model.Base model in _rendered)
			{
				model.SetRequired(false);
			}
			_rendered.Clear();
		}

		private void Project_OnVisibilityDataUpdate(Project.Visibility visibility, bool doubleDrawDistance)
		{
			_visibility = visibility;
			_doubleDrawDistance = doubleDrawDistance;
		}

		ArrayList _sceneryColl;
		ArrayList _rendered;
		Project.Visibility _visibility;
		bool _doubleDrawDistance;
	}
}
