/*
 * Replaces a placeholder WinForms control with a panel that hosts a Direct3D device and forwards
 * each paint to IEvents.OnRender. The constructor first takes over the placeholder's slot and
 * layout, then builds presentation parameters, creates the device on the panel's window handle and
 * hooks device and window events. If device creation throws a DirectXException, _device stays null
 * and painting does nothing. Paint is the only handler that does work; the others print their
 * names only when _doOutputEvents is set.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace GtaToFps.Renderer.D3D
{
	/// <summary>
	/// Summary description for Control.
	/// </summary>
	class Control : Panel
	{
		private IEvents _events;
		private bool _doOutputEvents;
		private Device _device;

		public Control(System.Windows.Forms.Control sourceControl, IEvents events)
		{
			// The panel joins the parent's controls before the device is created, because
			// GetDevice binds the device to this.Handle.
			CopyDetailsFromSource(sourceControl);
			_events = events;

			// If creation fails, the event hookups are skipped, including Paint, and RenderNow
			// stops at the _device check.
			try
			{
				PresentParameters presentParams = GetPresentParameters();
				_device = GetDevice(presentParams);
				_doOutputEvents = false;
				SetListenToDeviceEvents(_device);
				SetRegularEvents();
			}
			catch (Microsoft.DirectX.DirectXException)
			{
			}
		}

		/// <summary>
		/// Calls the paint handler directly with null arguments, which works because Control_Paint
		/// never reads them.
		/// </summary>
		public void RenderNow()
		{
			Control_Paint(null, null);
		}

		private void CopyDetailsFromSource(System.Windows.Forms.Control control)
		{
			System.Windows.Forms.Control parent = control.Parent;
			int index = parent.Controls.GetChildIndex(control);
			parent.Controls.Remove(control);
			parent.Controls.Add(this);
			// Reinserting at the saved child index keeps the placeholder's z-order, and with it
			// its docking order.
			parent.Controls.SetChildIndex(this, index);

			this.Location = control.Location;
			this.Size = control.Size;
			this.Anchor = control.Anchor;
			this.Dock = control.Dock;
			// The background is copied from the parent, not from the placeholder.
			this.BackColor = parent.BackColor;
		}

		private PresentParameters GetPresentParameters()
		{
			// Windowed rendering with a discarded back buffer and an automatic 16-bit depth
			// buffer.
			PresentParameters presentParameters = new PresentParameters();
			presentParameters.Windowed = true;
			presentParameters.SwapEffect = SwapEffect.Discard;
			presentParameters.EnableAutoDepthStencil = true;
			presentParameters.AutoDepthStencilFormat = DepthFormat.D16;
			return presentParameters;
		}

		private Device GetDevice(PresentParameters presentParams)
		{
			// Uses hardware rasterization but software vertex processing.
			Device result = new Device(
				// adapter 0 is always the primary adapter
				0,
				DeviceType.Hardware,
				// attach to this control
				this.Handle,
				CreateFlags.SoftwareVertexProcessing,
				// Specify device operating parameters.
				presentParams);
			return result;
		}

		private void SetListenToDeviceEvents(Device device)
		{
			device.DeviceLost += new EventHandler(Control_DeviceLost);
			device.DeviceReset += new EventHandler(Control_DeviceReset);
			device.DeviceResizing += new System.ComponentModel.CancelEventHandler(Control_DeviceResizing);
			device.Disposing += new EventHandler(Control_Disposing);
			
			this.ClientSizeChanged += new EventHandler(Control_ClientSizeChanged);
			this.Invalidated += new InvalidateEventHandler(Control_Invalidated);
			this.Resize += new EventHandler(Control_Resize);
			this.SizeChanged += new EventHandler(Control_SizeChanged);
			this.VisibleChanged += new EventHandler(Control_VisibleChanged);
		}

		/// <summary>
		/// Like the other diagnostic handlers, this writes its name to the console only when
		/// _doOutputEvents is true.
		/// </summary>
		void Control_DeviceLost(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_DeviceLost");
		}

		void Control_DeviceReset(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_DeviceReset");
		}

		void Control_DeviceResizing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_DeviceResizing");
		}

		void Control_Disposing(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_Disposing");
		}

		private void SetRegularEvents()
		{
			this.Paint += new PaintEventHandler(Control_Paint);
			
		}

		void Control_Paint(object sender, PaintEventArgs e)
		{
			// Skips rendering while hidden or when there is no device; e can be null when the call
			// comes from RenderNow or Control_Idle.
			if (this.Visible == false) { return; }
			if (_device == null) { return; }
			if (_doOutputEvents) Console.WriteLine("Control_Paint");

			_events.OnRender(_device);
		}

		void Control_ClientSizeChanged(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_ClientSizeChanged");
		}

		void Control_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_Invalidated");
		}

		void Control_Resize(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_Resize");
		}

		void Control_SizeChanged(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_SizeChanged");
		}

		void Control_VisibleChanged(object sender, System.EventArgs e)
		{
			if (_doOutputEvents) Console.WriteLine("Control_VisibleChanged");
		}

		void Control_Idle(object sender, EventArgs e)
		{
			Control_Paint(sender, null);
		}
	}
}
