using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Allavo.Controls
{
	public enum MultiSelectImageIndexes
	{
		HardDrive,
		CDROM,
		Folder,
		File,
		Desktop
	}

	public class MultiSelectFileTreeView : TreeView
	{
		#region Constants
		/// <summary>
		/// This value must match the desktop node's Text exactly. EnumerateDirectory compares it
		/// against the first FullPath segment to find the desktop.
		/// </summary>
		private const string DesktopName = "ﾃﾞｽｸﾄｯﾌﾟ";
		#endregion

		#region Private Member Variables
		private string _message;
		private TreeNode _prevNode;
		private readonly ContextMenuStrip _nodeMenu;
		private string[] _filters;
		private string _filter;
		#endregion

		#region Public Properties
		/// <summary>
		/// Returns any error messages if available.
		/// </summary>
		public string Message { get { return _message; } }

		/// <summary>
		/// Color selected items will be highlighted with.
		/// </summary>
		public Color SelectedBackColor { get; set; }

		/// <summary>
		/// Forecolor highlighted items will be highlighted with.
		/// </summary>
		public Color SelectedForeColor { get; set; }

		/// <summary>
		/// Returns a Dictionary object containing integers keyed by the corresponding icon.
		/// </summary>
		public Dictionary<string,int> ImageIndexes { get; set; }

		/// <summary>
		/// Filter the files shown in the selector using semi-colon delimited file extensions: *.rem;*.cs;*.asp
		/// </summary>
		public string Filter 
		{
			get { return _filter; }
			set
			{
				// A null value throws here, before _filter is set. A filter with no ';' becomes a
				// one-element array.
				_filters = value.Split(';');

				_filter = value; 
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initialize a MultiSelectFileTreeView
		/// </summary>
		public MultiSelectFileTreeView()
		{
			try
			{
				//Turn off checkboxes
				CheckBoxes = false;

				// Set up default colors
				SelectedBackColor = SystemColors.Highlight;
				SelectedForeColor = SystemColors.HighlightText;

				// Initialize the context menu
				ToolStripMenuItem selectAll = new ToolStripMenuItem { Text = "Select All Files" };
				selectAll.Click += Context_Click;

				ToolStripMenuItem deselectAll = new ToolStripMenuItem { Text = "Deselect All Files" };
				deselectAll.Click += Context_Click;

				_nodeMenu = new ContextMenuStrip();
				_nodeMenu.Items.Add(selectAll);
				_nodeMenu.Items.Add(deselectAll);

				// Load the indexes into the dictionary;
				ImageIndexes = new Dictionary<string, int>();
				// Each key is the enum name and each value is its ordinal. These values are image
				// positions in the control's ImageList.
				ImageIndexes[MultiSelectImageIndexes.HardDrive.ToString()] = (int)MultiSelectImageIndexes.HardDrive;
				ImageIndexes[MultiSelectImageIndexes.CDROM.ToString()] = (int)MultiSelectImageIndexes.CDROM;
				ImageIndexes[MultiSelectImageIndexes.Folder.ToString()] = (int)MultiSelectImageIndexes.Folder;
				ImageIndexes[MultiSelectImageIndexes.File.ToString()] = (int)MultiSelectImageIndexes.File;
				ImageIndexes[MultiSelectImageIndexes.Desktop.ToString()] = (int)MultiSelectImageIndexes.Desktop;

				// Attach methods to the events
				BeforeExpand += uxTreeView_BeforeExpand;
				MouseDown += MultiSelectFileTreeView_MouseDown;
				AfterCheck += MultiSelectFileTreeView_AfterCheck;
				BeforeSelect += MultiSelectFileTreeView_BeforeSelect;
				AfterSelect += MultiSelectFileTreeView_AfterSelect;
			}
			catch (Exception ex)
			{
				_message = ex.Message;
			}
		}
		#endregion

		#region Events

		#region AfterSelect
		/// <summary>
		/// Fires after the selected node has changed
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">TreeViewEventArgs</param>
		protected void MultiSelectFileTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Tests whether the user holds shift and control while selecting multiple items.
				bool isMultiselect = Control.ModifierKeys == (Keys.Shift | Keys.Control);

				// Tests whether the user is holding control to add a single item to selection.
				bool isControl = Control.ModifierKeys == Keys.Control;

				// Tests whether the user is holding down shift to select all between a group.
				bool isShift = Control.ModifierKeys == Keys.Shift;

				// A plain click clears every check in the tree before it checks the clicked node.
				// This makes a single selection exclusive.
				if (!isMultiselect && !isControl && !isShift)
				{
					ClearChecksRecursive(Nodes);
					e.Node.Checked = true;
					SelectedNode = e.Node;
					return;
				}

				// Are we trying to check an individual item?
				if (isControl)
				{
					e.Node.Checked = !e.Node.Checked;
					SelectedNode = e.Node;
					return;
				}

				// Checking a group of items
				if (isShift || isMultiselect)
				{
					// Clear the tree if not multi-select
					if (isShift) ClearChecksRecursive(Nodes);

					TreeNode begin, end;

					// Top-level nodes have no parent, so their siblings are the tree's own nodes.
					TreeNodeCollection siblings = SelectedNode.Parent != null ? SelectedNode.Parent.Nodes : Nodes;

					// With no earlier selection the range starts at the new node.
					if (_prevNode == null) _prevNode = SelectedNode;

					// If we're selecting different levels of the tree
					// set the range from the first item in the level to the new node.
					if (_prevNode.Level != SelectedNode.Level)
					{
						// When the levels differ, the range runs from the first sibling of the new
						// node to the new node itself. The previous node is ignored in that case.
						begin = siblings[0];
						end = e.Node;
					}
					// Chose a sequential range from the previously
					// selected, high-light file, to the new node.
					else
					{
						// Both ends are ordered by Index so that the loop always counts upward,
						// whichever direction the user clicked in.
						begin = _prevNode.Index < SelectedNode.Index ? _prevNode : SelectedNode;

						end = SelectedNode.Index > _prevNode.Index ? SelectedNode : _prevNode;
					}

					// Iterate through all the items between the begin and the end indices.
					for (int i = begin.Index; i <= end.Index; i++)
					{
						// Get the TreeNode
						TreeNode node = siblings[i];

						// Check it
						node.Checked = true;

						// Collapse any folders and drives in the range.
						if (node.Tag.GetType() != typeof (FileInfo)) node.Collapse();
					}
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
			}
		}
		#endregion

		#region BeforeSelect
		/// <summary>
		/// Fires before the select node is finished being selected.
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">TreeViewEventArgs</param>
		protected void MultiSelectFileTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				// Preserve the current or last selected node so that we can do proper
				// multiselects. If we didn't do this, the original node will get lost
				// and a true multiselect of a range of nodes would not be possible.
				_prevNode = SelectedNode;
			}
			catch (Exception ex)
			{
				_message = ex.Message;
			}
		}
		#endregion

		#region AfterCheck
		/// <summary>
		/// Fires after the checked state of a node has changed.
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">TreeViewEventArgs</param>
		protected void MultiSelectFileTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Color the node in the checked state
				e.Node.BackColor = e.Node.Checked ? SelectedBackColor : BackColor;
				e.Node.ForeColor = e.Node.Checked ? SelectedForeColor : ForeColor;

				// When the user clicks a directory or hard drive, expand the tree.
				if (e.Node.Checked)
				{
					Type t = e.Node.Tag.GetType();
					// Drives and folders open as soon as they are checked. The Desktop node's Tag
					// starts out as a string, so it does not auto-expand until EnumerateDirectory
					// has replaced that Tag with a DirectoryInfo.
					if (t == typeof(DirectoryInfo) || t == typeof(DriveInfo))
						e.Node.Expand();
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
			}
		} 
		#endregion

		#region ClearChecksRecursive
		/// <summary>
		/// Clears the checked status of all treenodes in the control.
		/// </summary>
		/// <param name="nodes">TreeNodeCollection</param>
		protected void ClearChecksRecursive(TreeNodeCollection nodes)
		{
			try
			{
				foreach (TreeNode node in nodes)
				{
					node.Checked = false;
					ClearChecksRecursive(node.Nodes);
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
			}
		} 
		#endregion

		#region Context Menu Event
		/// <summary>
		/// Fires when a member of the context menu is clicked.
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">EventArgs</param>
		protected void Context_Click(object sender, EventArgs e)
		{
			try
			{
				TreeNode node = SelectedNode;
				// The node is expanded first so that lazy loading replaces the placeholder before
				// its children are walked.
				node.Expand();

				// The menu item is identified by its ToString, which is its Text. Renaming either
				// menu item means updating these case labels too.
				switch (sender.ToString().ToLower())
				{
					case "select all files":
						foreach (TreeNode n in node.Nodes)
						{
							if (n.Tag is FileInfo)
								n.Checked = true;
						}
						break;

					case "deselect all files":
						foreach (TreeNode n in node.Nodes)
						{
							// Deselect clears every direct child, folders included. Select only
							// checks files.
							n.Checked = false;
						}
						break;
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
			}
		}
		#endregion

		#region MouseDown
		/// <summary>
		/// Fires when the component's mouse button is clicked.
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">MouseEventArgs</param>
		protected void MultiSelectFileTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// Check to see if this was a right mouse button click
				if (e.Button == MouseButtons.Right)
				{
					// Set the selected node to the node the mouse is
					// clicking, not just the currently selected node.
					Point p = new Point(e.X, e.Y);
					TreeNode n = GetNodeAt(p);

					// Only show the menu for non-files
					if (n.Tag.GetType() != typeof (FileInfo))
					{
						// Select the node to which we are referring.
						n.Checked = true;
						// Setting SelectedNode raises the select events. As a result, the current
						// modifier keys also apply to this right-click.
						SelectedNode = n;

						// Show the menu
						_nodeMenu.Show(this, new Point(e.X, e.Y));
					}
				}
			}
			catch (Exception) { }
		}
		#endregion

		#endregion

		#region Public Methods
		/// <summary>
		/// Populates the MutliSelectFileTreeView control with the specified root directory.
		/// </summary>
		/// <param name="path">Root directory to use as root folder</param>
		/// <returns>Success</returns>
		public bool PopulateAtPath(string path)
		{
			_message = "";
			bool retVal = false;

			try
			{

				var current = new DirectoryInfo(path);

				if (current.Exists)
				{
					TreeNode parent = new TreeNode();

					parent.Name = current.Name;
					// Text holds the full path, so FullPath for children is built on top of this
					// absolute root.
					parent.Text = current.FullName;
					parent.Tag = current;

					// Add an empty node so that we can get an expand node for this node.
					parent.Nodes.Add("");

					// Add this to the tree view
					Nodes.Add(parent);

					retVal = true;
				}
				else
				{
					_message = "Root Path Sepcified Does Not Exist :" + path;
					return false;
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
				return false;
			}

			return retVal;
		}

		/// <summary>
		/// Populates the MultiSelectFileTreeView control with the default folder structure and desktop hierarchy
		/// </summary>
		/// <returns>Success</returns>
		public bool Populate()
		{
			bool retVal = false;

			_message = "";

			try
			{
				// setup the parent node
				TreeNode parent = new TreeNode { Text = DesktopName, Tag = "Desktop" };

				// Add an empty node whose only purpose is to display an expand node
				// next to the user's desktop shortcut in the browser.
				parent.Nodes.Add("");

				// Set up the icon
				parent.ImageIndex = ImageIndexes[MultiSelectImageIndexes.Desktop.ToString()];
				parent.SelectedImageIndex = ImageIndexes[MultiSelectImageIndexes.Desktop.ToString()];

				// Initialize it
				parent.Checked = false;
				parent.Name = "desktop";

				// Add the desktop node to the control
				Nodes.Add(parent);

				// Enumerate the drives on the current system and add them to the control.
				foreach (DriveInfo d in DriveInfo.GetDrives())
				{
					TreeNode child = new TreeNode();
					// Drives other than CD-ROM or fixed keep the default image index.
					if (d.DriveType == DriveType.CDRom)
					{
						child.ImageIndex = ImageIndexes[MultiSelectImageIndexes.CDROM.ToString()];
						child.SelectedImageIndex = ImageIndexes[MultiSelectImageIndexes.CDROM.ToString()];
					}
					else if (d.DriveType == DriveType.Fixed)
					{
						child.ImageIndex = ImageIndexes[MultiSelectImageIndexes.HardDrive.ToString()];
						child.SelectedImageIndex = ImageIndexes[MultiSelectImageIndexes.HardDrive.ToString()];
					}

					child.Text = d.Name;
					child.Name = d.Name;
					child.Tag = d;

					child.Nodes.Add("");

					Nodes.Add(child);

					// Success is reported only when at least one drive was added.
					retVal = true;
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
				retVal = false;
			}

			return retVal;

		} 
		#endregion

		#region Protected Methods

		/// <summary>
		/// Enumerates the directoryies and files in the node's provided directory
		/// </summary>
		/// <param name="parentNode">Parent directory, must be a DirectoryInfo object. The method
		/// will expand this node and add additional child nodes and files to it.</param>
		/// <returns>A populated TreeNode or NULL on error.</returns>
		protected TreeNode EnumerateDirectory(TreeNode parentNode)
		{
			DirectoryInfo dir;

			try
			{
				const char splitter = '\\';

				// Note the Desktop special case
				var chars = parentNode.FullPath.Split(splitter);
				// The desktop node's text is not a real path, so FullPath cannot be used as it
				// stands. The first segment is replaced with the special Desktop folder and the
				// rest are joined onto it. For example, a FullPath of DesktopName\a\b becomes
				// <Desktop>\a\b\.
				if (chars.GetValue(0).ToString() == DesktopName)
				{
					// Build the full path to the desktop directory.
					string location = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop + splitter;
					for (int i = 1; i < chars.Length; i++)
						location = location + chars[i] + splitter;

					// Create a new Directory Info object for the desktop
					dir = new DirectoryInfo(location);
				}
				else
					// Otherwise, create the directorying using the full path to the node.
					dir = new DirectoryInfo(parentNode.FullPath + "\\");

				// Set the tag of the node to the the DirectoryInfo object
				parentNode.Tag = dir;

				// Get rid of the empty node we added
				parentNode.Nodes[0].Remove();

				var dirs = dir.EnumerateDirectories();

				foreach (DirectoryInfo directory in dirs)
				{
					// Add a new node for each directory in the current directory.
					// This will cause the control to show the expand box next
					// to the node without having to physically populate those
					// underlying nodes.
					TreeNode node = new TreeNode
										{
											ImageIndex = ImageIndexes[MultiSelectImageIndexes.Folder.ToString()],
											SelectedImageIndex = ImageIndexes[MultiSelectImageIndexes.Folder.ToString()],
											Text = directory.Name,
											Tag = directory,
											Name = directory.FullName
										};

					// Add an empty node so we can put a expand node next to node.
					node.Nodes.Add("");

					// Add our new node
					parentNode.Nodes.Add(node);
				}

				var files = dir.EnumerateFiles();

				foreach (FileInfo file in files)
				{
					bool add = false;
					if (!string.IsNullOrEmpty(_filter))
					{
						// The pattern "*.cs" is reduced to ".cs" and compared case-insensitively
						// with FileInfo.Extension. Only extension patterns work here; wildcards
						// inside the name do not.
						if (_filters.Any(item => item.Trim().TrimStart('*').ToLower() == file.Extension.ToLower()))
							add = true;
					}
					else
						add = true;

					// Only add this node if it qualifies to be viewed
					if (add)
					{
						// Create a new node
						TreeNode node = new TreeNode
											{
												Name = file.FullName,
												Text = file.Name,
												ImageIndex = ImageIndexes[MultiSelectImageIndexes.File.ToString()],
												SelectedImageIndex =
													ImageIndexes
													[MultiSelectImageIndexes.File.ToString()],
												Tag = file
											};

						// Add it to the parent node.
						parentNode.Nodes.Add(node);
					}
				}
			}
			catch (Exception ex)
			{
				_message = ex.Message;
				return null;
			}

			return parentNode;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Event handler for the tree view before expand event
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">TreeViewCancelEventArgs</param>
		private void uxTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				//If the node to be expanded has an empty node
				//remove it and replace it with the contents
				//of the directory.
				if (e.Node.Nodes[0].Text == "")
				{
					EnumerateDirectory(e.Node);
				}
			}
			catch (Exception ex) 
			{
				_message = ex.Message;
			}
		} 
		#endregion
	}
}
