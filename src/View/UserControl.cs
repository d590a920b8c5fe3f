/*
 * Drives an orbit camera from mouse input on the render panel. A left drag pans the look-at point,
 * a right drag changes yaw and pitch, and the wheel changes the distance. PreRender turns yaw,
 * pitch and zoom into a camera location behind the look-at point, and ApplyCamera must be called
 * after it to load the matching view matrix. Double-clicking scenery moves the look-at point to
 * that scenery's first model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using GtaToFps.Utils;

namespace GtaToFps.View
{
	/// <summary>
	/// Summary description for UserControl.
	/// </summary>
	public class UserControl
	{
		public UserControl(Forms.Panes.Manager panes)
		{
			_panes = panes;

			_panes.Inner.DeviceControl.MouseDown += new MouseEventHandler(OnMouseDown);
			_panes.Inner.DeviceControl.MouseUp += new MouseEventHandler(OnMouseUp);
			_panes.Inner.DeviceControl.MouseMove += new MouseEventHandler(OnMouseMove);
			_panes.Inner.MouseWheel += new MouseEventHandler(OnMouseWheel);
			_panes.Scenery.OnDoubleClick += new Forms.Panes.SceneryPane.DoubleClickHandler(OnSceneryDoubleClick);

			_type = Type.None;
			_cameraPitch = 0.15f;
			_cameraYaw = 0.0f;
			_cameraZoom = 300.0f;
		}

		public Vector3 CameraLocation
		{
			get
			{
				return _cameraLocation;
			}
		}

		enum Type
		{
			None,
			CameraMove,
			CameraRotate,
			CameraZoom
		}

		public void PreRender()
		{
			Microsoft.DirectX.Vector3 vector3 = GetOrientationVector3();
			vector3.Multiply(_cameraZoom);
			_cameraLocation = _cameraLookAt;
			_cameraLocation.Subtract(vector3);
		}

		public void ApplyCamera(Device device)
		{
			device.Transform.View = Matrix.LookAtLH(_cameraLocation, _cameraLookAt, new Microsoft.DirectX.Vector3(0, 1, 0));
		}

		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				_type = Type.CameraMove;
			}
			else if (e.Button == MouseButtons.Right)
			{
				_type = Type.CameraRotate;
			}
			else
			{
				return;
			}

			// Each move measures from this point and then resets it, so drags apply per-event
			// deltas rather than running totals.
			_mouseInitial = new Point(e.X, e.Y);
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			_type = Type.None;
		}

		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (_type == Type.None)
			{
				return;
			}

			Point current = new Point(e.X, e.Y);
			Point movement = new Point(current.X - _mouseInitial.X, current.Y - _mouseInitial.Y);

			switch (_type)
			{
				case Type.CameraMove:
					Microsoft.DirectX.Vector3 currentDirection = GetOrientationVector3();
					// Flattening to the ground keeps panning horizontal. Pitch is held at or below
					// 1.3, so the flattened vector is never zero-length before Normalize.
					currentDirection.Y = 0.0f;
					currentDirection.Normalize();
					// Dragging down increases Y, which moves the look-at point forward along the
					// heading.
					_cameraLookAt.X += (movement.Y * currentDirection.X) ;
					_cameraLookAt.Z += (movement.Y * currentDirection.Z) ;
					// Horizontal drags move along the perpendicular (-Z, X) at one world unit per
					// pixel. At yaw 0, a 10-pixel drag right moves the look-at point 10 units
					// toward -X.
					_cameraLookAt.X -= (movement.X * currentDirection.Z) ;
					_cameraLookAt.Z += (movement.X * currentDirection.X) ;
					break;
				case Type.CameraRotate:
					// The rate is 0.01 radian per pixel, and pitch is clamped to 0.15..1.3
					// radians.
					_cameraYaw += movement.X * 0.01f;
					_cameraPitch += movement.Y * 0.01f;
					if (_cameraPitch < 0.15f) { _cameraPitch = 0.15f; }
					else if (_cameraPitch > 1.3f) { _cameraPitch = 1.3f; }
					break;
			}

			_mouseInitial = current;
		}

		private void OnMouseWheel(object sender, MouseEventArgs e)
		{
			// One 120-unit wheel notch forward moves the camera 24 units closer, clamped to
			// 50..1000.
			_cameraZoom -= e.Delta * 0.2f;
			if (_cameraZoom < 50.0f)
			{
				_cameraZoom = 50.0f;
			}
			else if (_cameraZoom > 1000.0f)
			{
				_cameraZoom = 1000.0f;
			}
		}

		private void OnSceneryDoubleClick(Data.Scenery scenery)
		{
			Data.Model.Base firstModel = (Data.Model.Base)scenery.Models[0];
			// M41..M43 are the matrix's translation row, so this targets the first model's
			// position; Models must have at least one entry.
			_cameraLookAt = new Vector3(firstModel.Matrix.M41, firstModel.Matrix.M42, firstModel.Matrix.M43);
		}

		private Forms.Panes.Manager _panes;

		private Vector3 _cameraLocation;
		private Vector3 _cameraLookAt;
		private Type _type;
		private float _cameraPitch;
		private float _cameraYaw;
		private float _cameraZoom;

		private Point _mouseInitial;

		private Microsoft.DirectX.Vector3 GetOrientationVector3()
		{
			Microsoft.DirectX.Matrix matrix = Microsoft.DirectX.Matrix.RotationYawPitchRoll(_cameraYaw, _cameraPitch, 0.0f);
			Vector4 vector4 = Microsoft.DirectX.Vector3.Transform(new Microsoft.DirectX.Vector3(0.0f, 0.0f, 1.0f), matrix);
			return new Microsoft.DirectX.Vector3(vector4.X, vector4.Y, vector4.Z);
		}
	}
}
