// Stand-in for the MACTrackBar slider (namespace EConTech.Windows.MACUI), written from the console's
// call sites only: a horizontal track with a tracker between Minimum and Maximum; clicking,
// dragging or the arrow keys change Value and raise Scroll.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
	public class MACTrackBar : Control
	{
		private int m_iMinimum = 0;
		private int m_iMaximum = 10;
		private int m_iValue = 0;
		private bool m_bDragging;

		public event EventHandler Scroll;

		public MACTrackBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
			Size = new Size(200, 30);
		}

		public Color BorderColor { get; set; } = Color.Empty;
		/// <summary>Gap between the tracker and the tick marks.</summary>
		public int IndentHeight { get; set; } = 6;
		public TickStyle TextTickStyle { get; set; } = TickStyle.None;
		public Color TickColor { get; set; } = Color.Gray;
		public int TickHeight { get; set; } = 2;
		public Color TrackLineColor { get; set; } = Color.DimGray;
		public int TrackLineHeight { get; set; } = 2;
		public Color TrackerColor { get; set; } = Color.SteelBlue;
		public Size TrackerSize { get; set; } = new Size(16, 16);

		public int Minimum
		{
			get { return m_iMinimum; }
			set { m_iMinimum = value; if (m_iMaximum < value) m_iMaximum = value; Value = m_iValue; Invalidate(); }
		}

		public int Maximum
		{
			get { return m_iMaximum; }
			set { m_iMaximum = value; if (m_iMinimum > value) m_iMinimum = value; Value = m_iValue; Invalidate(); }
		}

		/// <summary>The position, kept within Minimum..Maximum.</summary>
		public int Value
		{
			get { return m_iValue; }
			set { m_iValue = Math.Max(m_iMinimum, Math.Min(m_iMaximum, value)); Invalidate(); }
		}

		private int TrackLeft { get { return TrackerSize.Width / 2 + 1; } }
		private int TrackRight { get { return Width - TrackerSize.Width / 2 - 2; } }

		private int PositionOf(int iValue)
		{
			if (m_iMaximum == m_iMinimum)
				return TrackLeft;
			return TrackLeft + (int)((long)(iValue - m_iMinimum) * (TrackRight - TrackLeft) / (m_iMaximum - m_iMinimum));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int cy = Height / 2;
			using (SolidBrush oBrush = new SolidBrush(TrackLineColor))
				g.FillRectangle(oBrush, TrackLeft, cy - TrackLineHeight / 2, TrackRight - TrackLeft, Math.Max(1, TrackLineHeight));

			if (TextTickStyle != TickStyle.None && m_iMaximum > m_iMinimum)
			{
				int iTop = cy - TrackerSize.Height / 2 - IndentHeight - TickHeight;
				int iBottom = cy + TrackerSize.Height / 2 + IndentHeight;
				using (Pen oPen = new Pen(TickColor))
				{
					for (int v = m_iMinimum; v <= m_iMaximum; v++)
					{
						int x = PositionOf(v);
						if (TextTickStyle == TickStyle.TopLeft || TextTickStyle == TickStyle.Both)
							g.DrawLine(oPen, x, iTop, x, iTop + TickHeight);
						if (TextTickStyle == TickStyle.BottomRight || TextTickStyle == TickStyle.Both)
							g.DrawLine(oPen, x, iBottom, x, iBottom + TickHeight);
					}
				}
			}

			Rectangle rcTracker = new Rectangle(PositionOf(m_iValue) - TrackerSize.Width / 2, cy - TrackerSize.Height / 2, TrackerSize.Width, TrackerSize.Height);
			using (SolidBrush oBrush = new SolidBrush(TrackerColor))
				g.FillEllipse(oBrush, rcTracker);
			using (Pen oPen = new Pen(ForeColor))
				g.DrawEllipse(oPen, rcTracker);
			if (Focused)
				ControlPaint.DrawFocusRectangle(g, ClientRectangle);
			if (!BorderColor.IsEmpty && BorderColor.A > 0)
				using (Pen oPen = new Pen(BorderColor))
					g.DrawRectangle(oPen, 0, 0, Width - 1, Height - 1);
			base.OnPaint(e);
		}

		private void MoveTo(int iValue)
		{
			iValue = Math.Max(m_iMinimum, Math.Min(m_iMaximum, iValue));
			if (iValue == m_iValue)
				return;
			Value = iValue;
			if (Scroll != null)
				Scroll(this, EventArgs.Empty);
		}

		private void MoveToX(int x)
		{
			int iSpan = Math.Max(1, TrackRight - TrackLeft);
			MoveTo(m_iMinimum + (int)Math.Round((double)(x - TrackLeft) * (m_iMaximum - m_iMinimum) / iSpan));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if (e.Button == MouseButtons.Left)
			{
				m_bDragging = true;
				Capture = true;
				MoveToX(e.X);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (m_bDragging)
				MoveToX(e.X);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_bDragging = false;
			Capture = false;
			base.OnMouseUp(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys eKey = keyData & Keys.KeyCode;
			if (eKey == Keys.Left || eKey == Keys.Right || eKey == Keys.Up || eKey == Keys.Down)
				return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left: case Keys.Down: MoveTo(m_iValue - 1); break;
				case Keys.Right: case Keys.Up: MoveTo(m_iValue + 1); break;
				case Keys.Home: MoveTo(m_iMinimum); break;
				case Keys.End: MoveTo(m_iMaximum); break;
			}
			base.OnKeyDown(e);
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
	}
}
