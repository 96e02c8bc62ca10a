// Stand-in for the TabStrip control (namespace Messir.Windows.Forms), written from the console's
// call sites only: a ToolStrip whose TabStripButtons are drawn as tabs; clicking one selects it and
// raises SelectedTabChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Messir.Windows.Forms
{
	public class SelectedTabChangedEventArgs : EventArgs
	{
	}

	public class TabStripButton : ToolStripButton
	{
		private bool m_bIsSelected;

		public Color HotTextColor { get; set; } = SystemColors.ControlText;
		public Color SelectedTextColor { get; set; } = SystemColors.ControlText;
		public Font SelectedFont { get; set; }

		public bool IsSelected
		{
			get { return m_bIsSelected; }
			set { m_bIsSelected = value; Checked = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			TabStrip oStrip = Owner as TabStrip;
			bool bFlip = oStrip != null && oStrip.FlipButtons;
			Rectangle rc = new Rectangle(0, 0, Width - 1, Height - 1);
			int iEdge = bFlip ? rc.Bottom : rc.Top;
			int iOpen = bFlip ? rc.Top : rc.Bottom;

			if (m_bIsSelected)
			{
				g.FillRectangle(SystemBrushes.Window, rc);
				g.DrawLine(SystemPens.ControlDark, rc.Left, iOpen, rc.Left, iEdge);
				g.DrawLine(SystemPens.ControlDark, rc.Left, iEdge, rc.Right, iEdge);
				g.DrawLine(SystemPens.ControlDark, rc.Right, iEdge, rc.Right, iOpen);
			}
			else
			{
				Rectangle rcTab = bFlip ? new Rectangle(rc.Left, rc.Top, rc.Width, rc.Height - 2) : new Rectangle(rc.Left, rc.Top + 2, rc.Width, rc.Height - 2);
				using (SolidBrush oBrush = new SolidBrush(Selected ? SystemColors.ControlLightLight : SystemColors.ControlLight))
					g.FillRectangle(oBrush, rcTab);
				g.DrawRectangle(SystemPens.ControlDark, rcTab);
				g.DrawLine(SystemPens.ControlDark, rc.Left, iOpen, rc.Right, iOpen);
			}

			Font oFont = (m_bIsSelected && SelectedFont != null) ? SelectedFont : Font;
			Color clrText = m_bIsSelected ? SelectedTextColor : (Selected ? HotTextColor : ForeColor);
			TextRenderer.DrawText(g, Text, oFont, rc, clrText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}

	public class TabStrip : ToolStrip
	{
		private TabStripButton m_oSelectedTab;

		public event EventHandler<SelectedTabChangedEventArgs> SelectedTabChanged;

		public TabStrip()
		{
			GripStyle = ToolStripGripStyle.Hidden;
		}

		/// <summary>Draws the tabs opening upwards (for a strip below its pages).</summary>
		public bool FlipButtons { get; set; }
		public bool UseVisualStyles { get; set; }

		public ToolStripRenderMode RenderStyle
		{
			get { return RenderMode; }
			set { RenderMode = value; }
		}

		public TabStripButton SelectedTab
		{
			get { return m_oSelectedTab; }
			set
			{
				if (m_oSelectedTab == value)
					return;
				m_oSelectedTab = value;
				foreach (ToolStripItem oItem in Items)
				{
					TabStripButton oTab = oItem as TabStripButton;
					if (oTab != null)
						oTab.IsSelected = oTab == value;
				}
				Invalidate();
				if (SelectedTabChanged != null)
					SelectedTabChanged(this, new SelectedTabChangedEventArgs());
			}
		}

		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			base.OnItemClicked(e);
			TabStripButton oTab = e.ClickedItem as TabStripButton;
			if (oTab != null)
				SelectedTab = oTab;
		}
	}
}
