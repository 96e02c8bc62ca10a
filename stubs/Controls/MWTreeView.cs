// Stand-in for the MWTreeView multi-selection tree view (namespaces MWControls, MWCommon), written
// from the console's call sites only. The selection is kept in SelNodes (a Hashtable of
// MWTreeNodeWrapper keyed by node); selected nodes are shown in the highlight colours.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MWCommon;

namespace MWCommon
{
	/// <summary>How many nodes a click may select: Multi allows Ctrl+click to add/remove nodes.</summary>
	public enum TreeViewMultiSelect { Multi, NoMulti, Off }

	/// <summary>A selected node with the colours it had before it was highlighted.</summary>
	public class MWTreeNodeWrapper
	{
		private TreeNode m_oNode;
		internal Color m_clrBack;
		internal Color m_clrFore;

		public MWTreeNodeWrapper(TreeNode oNode)
		{
			m_oNode = oNode;
			m_clrBack = oNode.BackColor;
			m_clrFore = oNode.ForeColor;
		}

		public TreeNode Node { get { return m_oNode; } }
	}
}

namespace MWControls
{
	public class MWTreeView : TreeView
	{
		private Hashtable m_htSelNodes = new Hashtable();
		private Hashtable m_htCheckedNodes = new Hashtable();
		private TreeNode m_oSelNode;
		private bool m_bSelecting;

		public event EventHandler AfterSelNodeChanged;

		public MWTreeView()
		{
			// The console gives its call list a Transparent BackColor.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public bool AllowMultiCheck { get; set; }
		/// <summary>When true, a click on empty space clears the selection.</summary>
		public bool AllowNoSelNode { get; set; }
		public bool AllowRubberbandSelect { get; set; }
		public TreeViewMultiSelect MultiSelect { get; set; }

		public Hashtable SelNodes
		{
			get { DropRemovedNodes(); return m_htSelNodes; }
			set { m_htSelNodes = value != null ? value : new Hashtable(); }
		}

		public Hashtable CheckedNodes
		{
			get { return m_htCheckedNodes; }
			set { m_htCheckedNodes = value != null ? value : new Hashtable(); }
		}

		/// <summary>The most recently selected node that is still selected, or null.</summary>
		public TreeNode SelNode { get { DropRemovedNodes(); return m_oSelNode; } }

		/// <summary>Nodes taken out of the tree leave the selection.</summary>
		private void DropRemovedNodes()
		{
			ArrayList alRemoved = new ArrayList();
			foreach (DictionaryEntry oEntry in m_htSelNodes)
			{
				TreeNode oNode = oEntry.Key as TreeNode;
				if (oNode != null && oNode.TreeView != this)
					alRemoved.Add(oNode);
			}
			foreach (TreeNode oNode in alRemoved)
				m_htSelNodes.Remove(oNode);
			if (m_oSelNode != null && m_oSelNode.TreeView != this)
			{
				m_oSelNode = null;
				foreach (MWTreeNodeWrapper oWrapper in m_htSelNodes.Values)
					m_oSelNode = oWrapper.Node;
			}
		}

		/// <summary>Adds a node to the selection (replacing it unless MultiSelect is Multi) and makes it the SelectedNode.</summary>
		public void SelectNode(TreeNode oNode, bool bRaiseEvent)
		{
			if (oNode == null)
				return;
			if (MultiSelect != TreeViewMultiSelect.Multi)
				ClearQuietly();
			if (!m_htSelNodes.ContainsKey(oNode))
			{
				m_htSelNodes[oNode] = new MWTreeNodeWrapper(oNode);
				oNode.BackColor = SystemColors.Highlight;
				oNode.ForeColor = SystemColors.HighlightText;
			}
			m_oSelNode = oNode;
			if (SelectedNode != oNode)
			{
				m_bSelecting = true;
				SelectedNode = oNode;
				m_bSelecting = false;
			}
			if (bRaiseEvent)
				OnAfterSelNodeChanged();
		}

		/// <summary>Only SelectNode, a click or a key selects a node: focus alone selects none.</summary>
		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			if (e.Action == TreeViewAction.Unknown && !m_bSelecting)
				e.Cancel = true;
			base.OnBeforeSelect(e);
		}

		public void DeselectNode(TreeNode oNode, bool bRaiseEvent)
		{
			if (oNode == null || !m_htSelNodes.ContainsKey(oNode))
				return;
			Restore((MWTreeNodeWrapper)m_htSelNodes[oNode]);
			m_htSelNodes.Remove(oNode);
			if (m_oSelNode == oNode)
			{
				m_oSelNode = null;
				foreach (MWTreeNodeWrapper oWrapper in m_htSelNodes.Values)
					m_oSelNode = oWrapper.Node;
			}
			if (bRaiseEvent)
				OnAfterSelNodeChanged();
		}

		public void ClearSelNodes()
		{
			if (ClearQuietly())
				OnAfterSelNodeChanged();
		}

		private bool ClearQuietly()
		{
			bool bHad = m_htSelNodes.Count > 0;
			foreach (MWTreeNodeWrapper oWrapper in m_htSelNodes.Values)
				Restore(oWrapper);
			m_htSelNodes.Clear();
			m_oSelNode = null;
			return bHad;
		}

		private static void Restore(MWTreeNodeWrapper oWrapper)
		{
			oWrapper.Node.BackColor = oWrapper.m_clrBack;
			oWrapper.Node.ForeColor = oWrapper.m_clrFore;
		}

		protected virtual void OnAfterSelNodeChanged()
		{
			if (AfterSelNodeChanged != null)
				AfterSelNodeChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The MouseDown handlers run first and see the selection as it was; then a left click
		/// selects the clicked node alone, or with Ctrl (MultiSelect Multi) adds/removes it, and a
		/// right click on an unselected node selects it alone.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			TreeNode oNode = GetNodeAt(e.X, e.Y);
			bool bWasSelected = oNode != null && m_htSelNodes.ContainsKey(oNode);
			base.OnMouseDown(e);

			if (oNode == null || oNode.TreeView != this)
			{
				if (AllowNoSelNode && e.Button == MouseButtons.Left)
					ClearSelNodes();
				return;
			}
			bool bCtrl = (ModifierKeys & Keys.Control) != 0 && MultiSelect == TreeViewMultiSelect.Multi;
			if (e.Button == MouseButtons.Left && bCtrl)
			{
				if (bWasSelected)
					DeselectNode(oNode, true);
				else
					SelectNode(oNode, true);
			}
			else if (e.Button == MouseButtons.Left || !m_htSelNodes.ContainsKey(oNode))
			{
				if (m_htSelNodes.Count != 1 || !m_htSelNodes.ContainsKey(oNode))
				{
					ClearQuietly();
					SelectNode(oNode, true);
				}
			}
		}
	}
}
