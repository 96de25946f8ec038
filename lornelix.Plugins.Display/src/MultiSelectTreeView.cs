using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// A TreeView in which Ctrl+click adds nodes to the selection. SelectedNodes holds every
	/// selected node, the plain SelectedNode last; selected nodes are drawn highlighted.
	/// </summary>
	public class MultiSelectTreeView : TreeView
	{
		private ArrayList _SelectedNodes = new ArrayList();

		public MultiSelectTreeView()
		{
		}

		/// <summary>
		/// Setting it replaces the selection; the designer's blank resource gives null, which means
		/// no node is selected.
		/// </summary>
		public ArrayList SelectedNodes
		{
			get { return _SelectedNodes; }
			set
			{
				UnhighlightSelectedNodes();
				_SelectedNodes = (value == null) ? new ArrayList() : value;
				foreach (TreeNode node in _SelectedNodes)
					Highlight(node);
			}
		}

		/// <summary>
		/// Adds the node to the selection, keeping the nodes already selected.
		/// </summary>
		public void SelectAdditionalNode(TreeNode node)
		{
			if (!_SelectedNodes.Contains(node))
			{
				_SelectedNodes.Add(node);
				Highlight(node);
			}
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			// Without Ctrl a selection starts afresh; the handlers of AfterSelect then see the
			// new SelectedNodes.
			if ((Control.ModifierKeys & Keys.Control) == 0)
			{
				UnhighlightSelectedNodes();
				_SelectedNodes.Clear();
			}
			if (e.Node != null)
				SelectAdditionalNode(e.Node);
			base.OnAfterSelect(e);
		}

		private void Highlight(TreeNode node)
		{
			node.BackColor = SystemColors.Highlight;
			node.ForeColor = SystemColors.HighlightText;
		}

		private void UnhighlightSelectedNodes()
		{
			foreach (TreeNode node in _SelectedNodes)
			{
				node.BackColor = BackColor;
				node.ForeColor = ForeColor;
			}
		}
	} // End of Class
} // End of Namespace
