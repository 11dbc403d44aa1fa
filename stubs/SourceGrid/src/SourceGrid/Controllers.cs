// Stand-in for SourceGrid.Cells.Controllers (outside library, not served here): the controllers
// that receive a cell's events, with the CellContext of the cell as sender.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
	public interface IController
	{
		void OnValueChanged(CellContext sender, EventArgs e);
		void OnEditEnded(CellContext sender, EventArgs e);
		void OnClick(CellContext sender, EventArgs e);
		void OnDoubleClick(CellContext sender, EventArgs e);
		void OnMouseDown(CellContext sender, MouseEventArgs e);
		void OnKeyDown(CellContext sender, KeyEventArgs e);
		void OnKeyUp(CellContext sender, KeyEventArgs e);
		void OnKeyPress(CellContext sender, KeyPressEventArgs e);
		void OnFocusEntered(CellContext sender, EventArgs e);
		void OnFocusLeaving(CellContext sender, CancelEventArgs e);
	}

	/// <summary>A controller that does nothing; derived classes override the events they handle.</summary>
	public class ControllerBase : IController
	{
		public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
		public virtual void OnEditEnded(CellContext sender, EventArgs e) { }
		public virtual void OnClick(CellContext sender, EventArgs e) { }
		public virtual void OnDoubleClick(CellContext sender, EventArgs e) { }
		public virtual void OnMouseDown(CellContext sender, MouseEventArgs e) { }
		public virtual void OnKeyDown(CellContext sender, KeyEventArgs e) { }
		public virtual void OnKeyUp(CellContext sender, KeyEventArgs e) { }
		public virtual void OnKeyPress(CellContext sender, KeyPressEventArgs e) { }
		public virtual void OnFocusEntered(CellContext sender, EventArgs e) { }
		public virtual void OnFocusLeaving(CellContext sender, CancelEventArgs e) { }
	}

	/// <summary>The controllers of a cell or of a whole grid.</summary>
	public class ControllerContainer
	{
		private readonly List<IController> controllers = new List<IController>();

		public void AddController(IController controller) => controllers.Add(controller);

		public void RemoveController(IController controller) => controllers.Remove(controller);

		public IController FindController(Type type) => controllers.Find(type.IsInstanceOfType);

		internal IController[] Items => controllers.ToArray();
	}

	/// <summary>Raises Executed, with the boxed CellContext as sender, when its cell is clicked.</summary>
	public class Button : ControllerBase
	{
		public event EventHandler Executed;

		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);
			Executed?.Invoke(sender, e);
		}
	}

	/// <summary>Mouse selection; the grid selects cells under the mouse itself, so this adds nothing to it.</summary>
	public class MouseSelection : ControllerBase
	{
		public static readonly MouseSelection Default = new MouseSelection();
	}

	/// <summary>Toggles a check box cell on click when its editor allows editing.</summary>
	internal class CheckBox : ControllerBase
	{
		internal static readonly CheckBox Default = new CheckBox();

		public override void OnClick(CellContext sender, EventArgs e)
		{
			var cell = sender.Cell as Cells.CheckBox;
			if (cell != null && (cell.Editor == null || cell.Editor.EnableEdit))
				cell.Checked = cell.Checked != true;
		}
	}
}
