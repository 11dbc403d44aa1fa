/*
 * Starts cell editing from F2, a printable key, or a double click on the already active cell, but
 * only when the cell has an editor whose EditableMode flags include that trigger. Focus entry
 * selects the cell, and a click focuses it when it has an editor. Each handler calls the base
 * implementation first.
 */
using System;
using System.Windows.Forms;
using SourceGrid.Cells.Controllers;

namespace SourceGrid.Cells
{
    /// <summary>
    /// Controls the ability to edit a cell with F2, any key or double click
    /// </summary>
    public class FixedCellEditing : ControllerBase
    {

        #region Events

        public override void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnFocusEntered(sender, e);
            sender.Grid.Selection.SelectCell(sender.Position, true);
        }

        public override void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);

            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                // Both conditions are needed: a null editor or a missing F2Key bit leaves the key
                // unhandled.
                if (sender.Cell.Editor != null && (sender.Cell.Editor.EditableMode & EditableMode.F2Key) == EditableMode.F2Key)
                {
                    e.Handled = true;
                    sender.StartEdit();
                }
            }
        }

        public override void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(sender, e);

            if (sender.Cell.Editor != null && (sender.Cell.Editor.EditableMode & EditableMode.AnyKey) == EditableMode.AnyKey)
            {
                //If the editor is already open the key is redirected to the editor by the base classes

                if (sender.IsEditing() == false && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                    sender.StartEdit();
                    //and send the key to the editor
                    sender.Cell.Editor.SendCharToEditor(e.KeyChar);
                }
            }
        }

        public override void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnDoubleClick(sender, e); 
            if (sender.Cell.Editor != null && (sender.Cell.Editor.EditableMode & EditableMode.DoubleClick) == EditableMode.DoubleClick)
            {
                // The double click only edits a cell that is already active, so the first click,
                // through OnClick, moves focus there.
                if (sender.Grid.Selection.ActivePosition == sender.Position)
                    sender.StartEdit();
            }
        }

        public override void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);
            if (sender.Cell.Editor != null)
            {
                // Cells without an editor are not focused by a click.
                sender.Grid.Selection.Focus(sender.Position, true);
            }
        }

        #endregion
    }
}
