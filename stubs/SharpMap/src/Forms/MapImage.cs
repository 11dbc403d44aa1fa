// Stand-in for the SharpMap library: the picture box showing the map, with pan and zoom tools and mouse
// events in world coordinates.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpMap.Forms
{
	/// <summary>
	/// Shows <see cref="Map"/>; its mouse events give the world position of the pointer.
	/// </summary>
	public class MapImage : PictureBox
	{
		public enum Tools
		{
			Pan,
			ZoomIn,
			ZoomOut,
			Query,
			None
		}

		public delegate void MouseEventHandler(Geometries.Point worldPos, MouseEventArgs imagePos);

		public delegate void MapZoomHandler(double zoom);

		public new event MouseEventHandler MouseDown;

		public new event MouseEventHandler MouseMove;

		public new event MouseEventHandler MouseUp;

		public event MapZoomHandler MapZoomChanged;

		private System.Drawing.Point _dragPos;

		public MapImage()
		{
			Map = new Map(Size);
		}

		public Map Map { get; }

		/// <summary>
		/// Pan drags the map with the left button; ZoomIn and ZoomOut halve or double the view on a click,
		/// centred on it.
		/// </summary>
		public Tools ActiveTool { get; set; }

		/// <summary>
		/// By how much a wheel step is finer while Ctrl is held.
		/// </summary>
		public double FineZoomFactor { get; set; } = 10;

		/// <summary>
		/// A wheel step changes the zoom by this tenth (negative: the wheel forward zooms in).
		/// </summary>
		public double WheelZoomMagnitude { get; set; } = 2;

		public int QueryLayerIndex { get; set; }

		/// <summary>
		/// Draws the map again at the control's size.
		/// </summary>
		public override void Refresh()
		{
			Map.Size = Size;
			Image old = Image;
			Image = Map.Layers.Count == 0 ? null : Map.GetMap();
			old?.Dispose();
			base.Refresh();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_dragPos = e.Location;
			MouseDown?.Invoke(Map.ImageToWorld(e.Location), e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (ActiveTool == Tools.Pan && e.Button == MouseButtons.Left)
			{
				Geometries.Point from = Map.ImageToWorld(_dragPos), to = Map.ImageToWorld(e.Location);
				Map.Center = new Geometries.Point(Map.Center.X + from.X - to.X, Map.Center.Y + from.Y - to.Y);
				_dragPos = e.Location;
				Refresh();
			}
			MouseMove?.Invoke(Map.ImageToWorld(e.Location), e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (ActiveTool == Tools.ZoomIn || ActiveTool == Tools.ZoomOut)
			{
				Map.Center = Map.ImageToWorld(e.Location);
				ZoomBy(ActiveTool == Tools.ZoomIn ? 0.5 : 2);
			}
			MouseUp?.Invoke(Map.ImageToWorld(e.Location), e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			double fine = (ModifierKeys & Keys.Control) == Keys.Control ? FineZoomFactor : 1;
			ZoomBy(Math.Pow(1 + WheelZoomMagnitude / (10 * fine), e.Delta / 120.0));
		}

		private void ZoomBy(double factor)
		{
			Map.Zoom *= factor;
			MapZoomChanged?.Invoke(Map.Zoom);
			Refresh();
		}
	}
}
