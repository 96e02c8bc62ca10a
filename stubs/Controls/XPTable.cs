// Stand-in for the XPTable library (namespaces XPTable.Models, XPTable.Events, XPTable.Renderers,
// XPTable.Editors): a small owner-drawn table written from the console's call sites only.
// A Table paints a header of columns and the rows of its TableModel, keeps the selection in
// TableModel.Selections and raises the cell, selection and sort events from mouse input.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Renderers;

namespace XPTable.Editors
{
	public enum EditStartAction { None, Click, CustomKey }
}

namespace XPTable.Renderers
{
	/// <summary>Paints each column header with a top-down gradient.</summary>
	public class GradientHeaderRenderer
	{
		internal void PaintBackground(Graphics g, Rectangle rcHeader)
		{
			if (rcHeader.Width <= 0 || rcHeader.Height <= 0)
				return;
			using (LinearGradientBrush oBrush = new LinearGradientBrush(rcHeader, SystemColors.Window, SystemColors.ControlDark, LinearGradientMode.Vertical))
				g.FillRectangle(oBrush, rcHeader);
			g.DrawLine(SystemPens.ControlDarkDark, rcHeader.Right - 1, rcHeader.Top, rcHeader.Right - 1, rcHeader.Bottom - 1);
			g.DrawLine(SystemPens.ControlDarkDark, rcHeader.Left, rcHeader.Bottom - 1, rcHeader.Right - 1, rcHeader.Bottom - 1);
		}
	}
}

namespace XPTable.Events
{
	public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

	/// <summary>Mouse event on a cell: the mouse data plus the row/column index and the cell bounds.</summary>
	public class CellMouseEventArgs : MouseEventArgs
	{
		private int m_iRow;
		private int m_iColumn;
		private Rectangle m_rcCell;

		public CellMouseEventArgs(MouseEventArgs e, int iRow, int iColumn, Rectangle rcCell)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			m_iRow = iRow;
			m_iColumn = iColumn;
			m_rcCell = rcCell;
		}

		public int Row { get { return m_iRow; } }
		public int Column { get { return m_iColumn; } }
		public Rectangle CellRect { get { return m_rcCell; } }
	}

	/// <summary>Row indices selected before and after a selection change.</summary>
	public class SelectionEventArgs : EventArgs
	{
		private int[] m_aiOld;
		private int[] m_aiNew;

		public SelectionEventArgs(int[] aiOld, int[] aiNew)
		{
			m_aiOld = aiOld;
			m_aiNew = aiNew;
		}

		public int[] OldSelectedIndicies { get { return m_aiOld; } }
		public int[] NewSelectedIndicies { get { return m_aiNew; } }
	}

	public class ColumnEventArgs : EventArgs
	{
	}
}

namespace XPTable.Models
{
	public enum GridLines { None, Both }
	public enum GridLineStyle { Solid, Dot }
	public enum ColumnAlignment { Left, Center, Right }
	public enum SelectionStyle { ListView, Grid }

	public class DataSourceColumnBinder
	{
	}

	public abstract class Column
	{
		private string m_sText = "";
		private int m_iWidth = 75;
		private bool m_bVisible = true;
		private ColumnAlignment m_eAlignment = ColumnAlignment.Left;
		internal ColumnModel m_oColumnModel;

		public string Text { get { return m_sText; } set { m_sText = value; Changed(); } }
		public int Width { get { return m_iWidth; } set { m_iWidth = Math.Max(0, value); Changed(); } }
		public bool Visible { get { return m_bVisible; } set { m_bVisible = value; Changed(); } }
		public ColumnAlignment Alignment { get { return m_eAlignment; } set { m_eAlignment = value; Changed(); } }
		public string ToolTipText { get; set; }
		public bool Resizable { get; set; } = true;
		public bool Sortable { get; set; } = true;

		internal virtual bool DrawsText { get { return true; } }

		private void Changed()
		{
			if (m_oColumnModel != null && m_oColumnModel.m_oTable != null)
				m_oColumnModel.m_oTable.ModelChanged();
		}
	}

	public class TextColumn : Column
	{
	}

	public class ImageColumn : Column
	{
		public bool DrawText { get; set; } = true;

		internal override bool DrawsText { get { return DrawText; } }
	}

	public class ColumnCollection
	{
		private ColumnModel m_oOwner;
		internal List<Column> m_alColumns = new List<Column>();

		internal ColumnCollection(ColumnModel oOwner) { m_oOwner = oOwner; }

		public void AddRange(Column[] aoColumns)
		{
			foreach (Column oColumn in aoColumns)
			{
				oColumn.m_oColumnModel = m_oOwner;
				m_alColumns.Add(oColumn);
			}
			if (m_oOwner.m_oTable != null)
				m_oOwner.m_oTable.ModelChanged();
		}
	}

	public class ColumnModel
	{
		private ColumnCollection m_oColumns;
		private int m_iHeaderHeight = 20;
		internal Table m_oTable;

		public ColumnModel() { m_oColumns = new ColumnCollection(this); }

		public ColumnCollection Columns { get { return m_oColumns; } }

		public int HeaderHeight
		{
			get { return m_iHeaderHeight; }
			set { m_iHeaderHeight = value; if (m_oTable != null) m_oTable.ModelChanged(); }
		}
	}

	public class Cell
	{
		private string m_sText;
		private Image m_oImage;
		internal Row m_oRow;

		public Cell(string sText) : this(sText, null) { }

		public Cell(string sText, Image oImage)
		{
			m_sText = sText;
			m_oImage = oImage;
		}

		public string Text { get { return m_sText; } set { m_sText = value; Changed(); } }
		public Image Image { get { return m_oImage; } set { m_oImage = value; Changed(); } }

		private void Changed()
		{
			if (m_oRow != null)
				m_oRow.Changed();
		}
	}

	public class CellCollection
	{
		private Row m_oOwner;
		internal List<Cell> m_alCells = new List<Cell>();

		internal CellCollection(Row oOwner) { m_oOwner = oOwner; }

		public Cell this[int i] { get { return m_alCells[i]; } }

		public int Add(Cell oCell)
		{
			oCell.m_oRow = m_oOwner;
			m_alCells.Add(oCell);
			m_oOwner.Changed();
			return m_alCells.Count - 1;
		}

		public void Insert(int i, Cell oCell)
		{
			oCell.m_oRow = m_oOwner;
			m_alCells.Insert(i, oCell);
			m_oOwner.Changed();
		}

		public void RemoveAt(int i)
		{
			m_alCells.RemoveAt(i);
			m_oOwner.Changed();
		}
	}

	public class Row
	{
		private CellCollection m_oCells;
		private Color m_clrBack = Color.Empty;
		private int m_iHeight;
		internal TableModel m_oTableModel;

		public Row() { m_oCells = new CellCollection(this); }

		public CellCollection Cells { get { return m_oCells; } }
		public object Tag { get; set; }
		public Color BackColor { get { return m_clrBack; } set { m_clrBack = value; Changed(); } }
		/// <summary>Height of this row; 0 (the default) means the model's RowHeight.</summary>
		public int Height { get { return m_iHeight; } set { m_iHeight = value; Changed(); } }
		public int ChildIndex { get; set; }
		public bool ExpandSubRows { get; set; }

		internal void Changed()
		{
			if (m_oTableModel != null)
				m_oTableModel.Changed();
		}
	}

	public class RowCollection
	{
		private TableModel m_oOwner;
		internal List<Row> m_alRows = new List<Row>();

		internal RowCollection(TableModel oOwner) { m_oOwner = oOwner; }

		public Row this[int i] { get { return m_alRows[i]; } }
		public int Count { get { return m_alRows.Count; } }

		public int Add(Row oRow)
		{
			oRow.m_oTableModel = m_oOwner;
			m_alRows.Add(oRow);
			m_oOwner.Changed();
			return m_alRows.Count - 1;
		}

		public void AddRange(Row[] aoRows)
		{
			foreach (Row oRow in aoRows)
			{
				oRow.m_oTableModel = m_oOwner;
				m_alRows.Add(oRow);
			}
			m_oOwner.Changed();
		}

		public void Insert(int i, Row oRow)
		{
			oRow.m_oTableModel = m_oOwner;
			m_alRows.Insert(i, oRow);
			m_oOwner.Changed();
		}

		public void Remove(Row oRow)
		{
			if (m_alRows.Remove(oRow))
			{
				m_oOwner.Selections.m_alRows.Remove(oRow);
				m_oOwner.Changed();
			}
		}

		public void RemoveAt(int i)
		{
			Remove(m_alRows[i]);
		}

		public void Clear()
		{
			m_alRows.Clear();
			m_oOwner.Selections.m_alRows.Clear();
			m_oOwner.Changed();
		}
	}

	/// <summary>The selected rows of a TableModel, in the order they were selected.</summary>
	public class Selection
	{
		private TableModel m_oOwner;
		internal List<Row> m_alRows = new List<Row>();

		internal Selection(TableModel oOwner) { m_oOwner = oOwner; }

		public Row[] SelectedItems { get { return m_alRows.ToArray(); } }

		public void Clear()
		{
			if (m_alRows.Count == 0)
				return;
			int[] aiOld = Indices();
			m_alRows.Clear();
			if (m_oOwner.Table != null)
				m_oOwner.Table.SelectionWasChanged(aiOld);
		}

		internal int[] Indices()
		{
			return m_alRows.Select(r => m_oOwner.Rows.m_alRows.IndexOf(r)).Where(i => i >= 0).ToArray();
		}
	}

	public class TableModel
	{
		private RowCollection m_oRows;
		private Selection m_oSelections;
		private int m_iRowHeight = 20;
		internal Table m_oTable;

		public TableModel()
		{
			m_oRows = new RowCollection(this);
			m_oSelections = new Selection(this);
		}

		public RowCollection Rows { get { return m_oRows; } }
		public Selection Selections { get { return m_oSelections; } }
		public Table Table { get { return m_oTable; } }
		public int RowHeight { get { return m_iRowHeight; } set { m_iRowHeight = value; Changed(); } }

		internal int HeightOf(Row oRow) { return oRow.Height > 0 ? oRow.Height : m_iRowHeight; }

		internal void Changed()
		{
			if (m_oTable != null)
				m_oTable.ModelChanged();
		}
	}

	public class Table : Control, ISupportInitialize
	{
		private TableModel m_oTableModel;
		private ColumnModel m_oColumnModel;
		private VScrollBar m_oScrollBar;
		private int m_iUpdateCount;
		private int m_iHotRow = -1;
		private int m_iHotColumn = -1;
		private int m_iAnchorRow = -1;
		private int m_iSortColumn = -1;
		private bool m_bSortAscending = true;
		private int m_iResizeColumn = -1;
		private int m_iResizeStartX;
		private int m_iResizeStartWidth;
		private Cursor m_oSavedCursor;

		public event CellMouseEventHandler CellMouseDown;
		public event CellMouseEventHandler CellMouseEnter;
		public event CellMouseEventHandler CellDoubleClick;
		public event SelectionEventHandler SelectionChanged;
		public event ColumnEventHandler EndSort;

		public Table()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			TabStop = true;
			m_oScrollBar = new VScrollBar();
			m_oScrollBar.Visible = false;
			m_oScrollBar.Scroll += delegate { Invalidate(); };
			Controls.Add(m_oScrollBar);
		}

		public TableModel TableModel
		{
			get { return m_oTableModel; }
			set
			{
				if (m_oTableModel != null && m_oTableModel.m_oTable == this)
					m_oTableModel.m_oTable = null;
				m_oTableModel = value;
				if (m_oTableModel != null)
					m_oTableModel.m_oTable = this;
				ModelChanged();
			}
		}

		public ColumnModel ColumnModel
		{
			get { return m_oColumnModel; }
			set
			{
				if (m_oColumnModel != null && m_oColumnModel.m_oTable == this)
					m_oColumnModel.m_oTable = null;
				m_oColumnModel = value;
				if (m_oColumnModel != null)
					m_oColumnModel.m_oTable = this;
				ModelChanged();
			}
		}

		public Color BorderColor { get; set; } = Color.Black;
		public Color UnfocusedBorderColor { get; set; } = Color.DarkGray;
		public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
		public bool ColumnResizing { get; set; } = true;
		public Keys CustomEditKey { get; set; }
		public string DataMember { get; set; }
		public DataSourceColumnBinder DataSourceColumnBinder { get; set; }
		public XPTable.Editors.EditStartAction EditStartAction { get; set; }
		public bool FullRowSelect { get; set; }
		public GridLines GridLines { get; set; }
		public GridLineStyle GridLineStyle { get; set; }
		public Font HeaderFont { get; set; }
		public GradientHeaderRenderer HeaderRenderer { get; set; }
		public ColumnHeaderStyle HeaderStyle { get; set; } = ColumnHeaderStyle.Clickable;
		public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
		public Color SelectionForeColor { get; set; } = SystemColors.HighlightText;
		public Color UnfocusedSelectionBackColor { get; set; } = SystemColors.Control;
		public Color UnfocusedSelectionForeColor { get; set; } = SystemColors.ControlText;
		public SelectionStyle SelectionStyle { get; set; }
		public bool ShowSelectionRectangle { get; set; } = true;
		public Color SortedColumnBackColor { get; set; } = Color.Transparent;

		public void BeginInit() { }
		public void EndInit() { ModelChanged(); }

		public void BeginUpdate() { m_iUpdateCount++; }

		public void EndUpdate()
		{
			if (m_iUpdateCount > 0)
				m_iUpdateCount--;
			ModelChanged();
		}

		/// <summary>Sorts the rows by the text of the given column, ascending; equal rows keep their order.</summary>
		public void Sort(int iColumn)
		{
			SortBy(iColumn, true);
		}

		/// <summary>Index of the row under a client point, or -1.</summary>
		public int RowIndexAt(Point p)
		{
			Rectangle rcData = DataArea();
			if (m_oTableModel == null || !rcData.Contains(p))
				return -1;
			int y = rcData.Top - ScrollOffset();
			for (int i = 0; i < m_oTableModel.Rows.Count; i++)
			{
				int iHeight = m_oTableModel.HeightOf(m_oTableModel.Rows[i]);
				if (p.Y >= y && p.Y < y + iHeight)
					return i;
				y += iHeight;
			}
			return -1;
		}

		#region layout

		private int BorderWidth { get { return BorderStyle == BorderStyle.None ? 0 : 1; } }

		private int HeaderHeight
		{
			get { return (HeaderStyle == ColumnHeaderStyle.None || m_oColumnModel == null) ? 0 : m_oColumnModel.HeaderHeight; }
		}

		private Rectangle DataArea()
		{
			int b = BorderWidth;
			int iRight = Width - b - (m_oScrollBar.Visible ? m_oScrollBar.Width : 0);
			int iTop = b + HeaderHeight;
			return new Rectangle(b, iTop, Math.Max(0, iRight - b), Math.Max(0, Height - b - iTop));
		}

		private int ScrollOffset() { return m_oScrollBar.Visible ? m_oScrollBar.Value : 0; }

		private IEnumerable<KeyValuePair<int, Rectangle>> VisibleColumns(int iTop, int iHeight)
		{
			if (m_oColumnModel == null)
				yield break;
			int x = BorderWidth;
			List<Column> alColumns = m_oColumnModel.Columns.m_alColumns;
			for (int i = 0; i < alColumns.Count; i++)
			{
				if (!alColumns[i].Visible)
					continue;
				yield return new KeyValuePair<int, Rectangle>(i, new Rectangle(x, iTop, alColumns[i].Width, iHeight));
				x += alColumns[i].Width;
			}
		}

		private int ColumnIndexAt(int x)
		{
			foreach (KeyValuePair<int, Rectangle> kv in VisibleColumns(0, 1))
				if (x >= kv.Value.Left && x < kv.Value.Right)
					return kv.Key;
			return -1;
		}

		private Rectangle CellBounds(int iRow, int iColumn)
		{
			Rectangle rcData = DataArea();
			int y = rcData.Top - ScrollOffset();
			for (int i = 0; i < iRow; i++)
				y += m_oTableModel.HeightOf(m_oTableModel.Rows[i]);
			int iHeight = m_oTableModel.HeightOf(m_oTableModel.Rows[iRow]);
			foreach (KeyValuePair<int, Rectangle> kv in VisibleColumns(y, iHeight))
				if (kv.Key == iColumn)
					return kv.Value;
			return Rectangle.Empty;
		}

		/// <summary>Column whose right edge is within a few pixels of x in the header, or -1.</summary>
		private int ResizeEdgeAt(Point p)
		{
			if (!ColumnResizing || p.Y < BorderWidth || p.Y >= BorderWidth + HeaderHeight)
				return -1;
			foreach (KeyValuePair<int, Rectangle> kv in VisibleColumns(0, 1))
				if (Math.Abs(p.X - kv.Value.Right) <= 3 && m_oColumnModel.Columns.m_alColumns[kv.Key].Resizable)
					return kv.Key;
			return -1;
		}

		private void UpdateScrollBar()
		{
			int b = BorderWidth;
			int iTotal = 0;
			if (m_oTableModel != null)
				foreach (Row oRow in m_oTableModel.Rows.m_alRows)
					iTotal += m_oTableModel.HeightOf(oRow);
			int iVisible = Height - 2 * b - HeaderHeight;
			if (iTotal > iVisible && iVisible > 0)
			{
				m_oScrollBar.Bounds = new Rectangle(Width - b - m_oScrollBar.Width, b, m_oScrollBar.Width, Height - 2 * b);
				m_oScrollBar.Minimum = 0;
				m_oScrollBar.Maximum = iTotal - 1;
				m_oScrollBar.LargeChange = iVisible;
				m_oScrollBar.SmallChange = m_oTableModel.RowHeight;
				if (m_oScrollBar.Value > iTotal - iVisible)
					m_oScrollBar.Value = iTotal - iVisible;
				m_oScrollBar.Visible = true;
			}
			else
			{
				m_oScrollBar.Value = 0;
				m_oScrollBar.Visible = false;
			}
		}

		/// <summary>Called when the models change: repaints unless inside BeginUpdate/EndUpdate.</summary>
		internal void ModelChanged()
		{
			if (m_iUpdateCount > 0 || !IsHandleCreated)
				return;
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(ModelChanged));
				return;
			}
			UpdateScrollBar();
			Invalidate();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			UpdateScrollBar();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			UpdateScrollBar();
			base.OnSizeChanged(e);
		}

		#endregion

		#region painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle rcData = DataArea();
			Font oHeaderFont = HeaderFont != null ? HeaderFont : Font;

			if (m_oTableModel != null && m_oColumnModel != null)
			{
				g.SetClip(rcData);
				bool bFocused = Focused;
				List<Row> alSelected = m_oTableModel.Selections.m_alRows;
				List<Column> alColumns = m_oColumnModel.Columns.m_alColumns;
				int y = rcData.Top - ScrollOffset();
				foreach (Row oRow in m_oTableModel.Rows.m_alRows)
				{
					int iHeight = m_oTableModel.HeightOf(oRow);
					if (y >= rcData.Bottom)
						break;
					if (y + iHeight > rcData.Top)
					{
						Rectangle rcRow = new Rectangle(rcData.Left, y, rcData.Width, iHeight);
						bool bSelected = alSelected.Contains(oRow);
						Color clrFore = bSelected ? (bFocused ? SelectionForeColor : UnfocusedSelectionForeColor) : ForeColor;
						if (bSelected)
							FillRect(g, bFocused ? SelectionBackColor : UnfocusedSelectionBackColor, rcRow);
						else
							FillRect(g, oRow.BackColor, rcRow);

						foreach (KeyValuePair<int, Rectangle> kv in VisibleColumns(y, iHeight))
						{
							if (!bSelected && kv.Key == m_iSortColumn)
								FillRect(g, SortedColumnBackColor, kv.Value);
							if (kv.Key < oRow.Cells.m_alCells.Count)
								PaintCell(g, oRow.Cells.m_alCells[kv.Key], alColumns[kv.Key], kv.Value, clrFore);
							if (GridLines == GridLines.Both)
								using (Pen oPen = GridPen())
									g.DrawLine(oPen, kv.Value.Right - 1, kv.Value.Top, kv.Value.Right - 1, kv.Value.Bottom - 1);
						}
						if (GridLines == GridLines.Both)
							using (Pen oPen = GridPen())
								g.DrawLine(oPen, rcRow.Left, rcRow.Bottom - 1, rcRow.Right - 1, rcRow.Bottom - 1);
						if (bSelected && bFocused && ShowSelectionRectangle)
							ControlPaint.DrawFocusRectangle(g, rcRow);
					}
					y += iHeight;
				}
				g.ResetClip();
			}

			if (HeaderHeight > 0)
			{
				int b = BorderWidth;
				Rectangle rcHeader = new Rectangle(b, b, rcData.Width, HeaderHeight);
				FillRect(g, SystemColors.Control, rcHeader);
				g.SetClip(rcHeader);
				foreach (KeyValuePair<int, Rectangle> kv in VisibleColumns(b, HeaderHeight))
				{
					Column oColumn = m_oColumnModel.Columns.m_alColumns[kv.Key];
					if (HeaderRenderer != null)
						HeaderRenderer.PaintBackground(g, kv.Value);
					else
						ControlPaint.DrawBorder3D(g, kv.Value, Border3DStyle.RaisedInner);
					Rectangle rcText = Rectangle.Inflate(kv.Value, -3, 0);
					TextRenderer.DrawText(g, oColumn.Text, oHeaderFont, rcText, ForeColor, TextFlags(oColumn.Alignment));
					if (kv.Key == m_iSortColumn)
						PaintSortArrow(g, kv.Value);
				}
				g.ResetClip();
			}

			if (BorderStyle != BorderStyle.None)
				using (Pen oPen = new Pen(Focused ? BorderColor : UnfocusedBorderColor))
					g.DrawRectangle(oPen, 0, 0, Width - 1, Height - 1);
		}

		private void PaintCell(Graphics g, Cell oCell, Column oColumn, Rectangle rcCell, Color clrFore)
		{
			Rectangle rcContent = Rectangle.Inflate(rcCell, -2, 0);
			bool bText = oColumn.DrawsText && !string.IsNullOrEmpty(oCell.Text);
			if (oCell.Image != null)
			{
				Size sz = oCell.Image.Size;
				int x = rcContent.Left;
				if (!bText && oColumn.Alignment == ColumnAlignment.Center)
					x = rcContent.Left + (rcContent.Width - sz.Width) / 2;
				else if (!bText && oColumn.Alignment == ColumnAlignment.Right)
					x = rcContent.Right - sz.Width;
				g.DrawImage(oCell.Image, new Rectangle(x, rcContent.Top + (rcContent.Height - sz.Height) / 2, sz.Width, sz.Height));
				rcContent = Rectangle.FromLTRB(x + sz.Width + 2, rcContent.Top, rcContent.Right, rcContent.Bottom);
			}
			if (bText)
				TextRenderer.DrawText(g, oCell.Text, Font, rcContent, clrFore, TextFlags(oColumn.Alignment));
		}

		private void PaintSortArrow(Graphics g, Rectangle rcHeader)
		{
			int x = rcHeader.Right - 12;
			int y = rcHeader.Top + rcHeader.Height / 2;
			Point[] apt = m_bSortAscending
				? new Point[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 2) }
				: new Point[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 2) };
			g.FillPolygon(SystemBrushes.ControlDarkDark, apt);
		}

		private static TextFormatFlags TextFlags(ColumnAlignment eAlignment)
		{
			TextFormatFlags eFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
			if (eAlignment == ColumnAlignment.Center)
				eFlags |= TextFormatFlags.HorizontalCenter;
			else if (eAlignment == ColumnAlignment.Right)
				eFlags |= TextFormatFlags.Right;
			return eFlags;
		}

		private Pen GridPen()
		{
			Pen oPen = new Pen(SystemColors.ControlDark);
			if (GridLineStyle == GridLineStyle.Dot)
				oPen.DashStyle = DashStyle.Dot;
			return oPen;
		}

		private static void FillRect(Graphics g, Color clr, Rectangle rc)
		{
			if (clr.IsEmpty || clr.A == 0)
				return;
			using (SolidBrush oBrush = new SolidBrush(clr))
				g.FillRectangle(oBrush, rc);
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		#endregion

		#region mouse, selection and sorting

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if (m_oColumnModel != null && HeaderHeight > 0 && e.Y >= BorderWidth && e.Y < BorderWidth + HeaderHeight)
			{
				m_iResizeColumn = ResizeEdgeAt(e.Location);
				if (m_iResizeColumn >= 0)
				{
					m_iResizeStartX = e.X;
					m_iResizeStartWidth = m_oColumnModel.Columns.m_alColumns[m_iResizeColumn].Width;
				}
				else if (e.Button == MouseButtons.Left && HeaderStyle == ColumnHeaderStyle.Clickable)
				{
					int iColumn = ColumnIndexAt(e.X);
					if (iColumn >= 0 && m_oColumnModel.Columns.m_alColumns[iColumn].Sortable)
						SortBy(iColumn, iColumn == m_iSortColumn ? !m_bSortAscending : true);
				}
				base.OnMouseDown(e);
				return;
			}

			int iRow = RowIndexAt(e.Location);
			int iCell = iRow >= 0 ? ColumnIndexAt(e.X) : -1;
			Row oRow = iRow >= 0 ? m_oTableModel.Rows[iRow] : null;
			if (iRow >= 0 && iCell >= 0 && CellMouseDown != null)
				CellMouseDown(this, new CellMouseEventArgs(e, iRow, iCell, CellBounds(iRow, iCell)));

			// the handlers may have changed the rows: select the clicked row only if it is still there
			if (m_oTableModel != null)
				SelectByClick(oRow, e.Button);
			base.OnMouseDown(e);
		}

		/// <summary>Click selects the row; Ctrl toggles it, Shift extends from the last clicked row.</summary>
		private void SelectByClick(Row oRow, MouseButtons eButton)
		{
			List<Row> alSelected = m_oTableModel.Selections.m_alRows;
			List<Row> alRows = m_oTableModel.Rows.m_alRows;
			int[] aiOld = m_oTableModel.Selections.Indices();
			int iRow = oRow != null ? alRows.IndexOf(oRow) : -1;
			if (iRow < 0)
				oRow = null;

			if (oRow == null)
				alSelected.Clear();
			else if (eButton != MouseButtons.Left)
			{
				if (!alSelected.Contains(oRow))
				{
					alSelected.Clear();
					alSelected.Add(oRow);
					m_iAnchorRow = iRow;
				}
			}
			else if ((ModifierKeys & Keys.Control) != 0)
			{
				if (!alSelected.Remove(oRow))
					alSelected.Add(oRow);
				m_iAnchorRow = iRow;
			}
			else if ((ModifierKeys & Keys.Shift) != 0 && m_iAnchorRow >= 0 && m_iAnchorRow < alRows.Count)
			{
				alSelected.Clear();
				for (int i = Math.Min(m_iAnchorRow, iRow); i <= Math.Max(m_iAnchorRow, iRow); i++)
					alSelected.Add(alRows[i]);
			}
			else
			{
				alSelected.Clear();
				alSelected.Add(oRow);
				m_iAnchorRow = iRow;
			}

			int[] aiNew = m_oTableModel.Selections.Indices();
			if (!aiOld.SequenceEqual(aiNew))
				SelectionWasChanged(aiOld);
		}

		internal void SelectionWasChanged(int[] aiOld)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, new SelectionEventArgs(aiOld, m_oTableModel.Selections.Indices()));
			ModelChanged();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			int iRow = RowIndexAt(e.Location);
			int iCell = iRow >= 0 ? ColumnIndexAt(e.X) : -1;
			if (iRow >= 0 && iCell >= 0 && CellDoubleClick != null)
				CellDoubleClick(this, new CellMouseEventArgs(e, iRow, iCell, CellBounds(iRow, iCell)));
			base.OnMouseDoubleClick(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (m_iResizeColumn >= 0 && e.Button == MouseButtons.Left)
			{
				m_oColumnModel.Columns.m_alColumns[m_iResizeColumn].Width = Math.Max(8, m_iResizeStartWidth + e.X - m_iResizeStartX);
			}
			else
			{
				bool bEdge = ResizeEdgeAt(e.Location) >= 0;
				if (bEdge && m_oSavedCursor == null)
				{
					m_oSavedCursor = Cursor;
					Cursor = Cursors.VSplit;
				}
				else if (!bEdge && m_oSavedCursor != null)
				{
					Cursor = m_oSavedCursor;
					m_oSavedCursor = null;
				}

				int iRow = RowIndexAt(e.Location);
				int iCell = iRow >= 0 ? ColumnIndexAt(e.X) : -1;
				if (iCell < 0)
					iRow = -1;
				if (iRow != m_iHotRow || iCell != m_iHotColumn)
				{
					m_iHotRow = iRow;
					m_iHotColumn = iCell;
					if (iRow >= 0 && CellMouseEnter != null)
						CellMouseEnter(this, new CellMouseEventArgs(e, iRow, iCell, CellBounds(iRow, iCell)));
				}
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_iResizeColumn = -1;
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_iHotRow = -1;
			m_iHotColumn = -1;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (m_oScrollBar.Visible)
			{
				int iMax = m_oScrollBar.Maximum - m_oScrollBar.LargeChange + 1;
				int iValue = m_oScrollBar.Value - Math.Sign(e.Delta) * 3 * m_oScrollBar.SmallChange;
				m_oScrollBar.Value = Math.Max(0, Math.Min(iMax, iValue));
				Invalidate();
			}
			base.OnMouseWheel(e);
		}

		private void SortBy(int iColumn, bool bAscending)
		{
			if (m_oTableModel == null)
				return;
			List<Row> alRows = m_oTableModel.Rows.m_alRows;
			Func<Row, string> fnKey = r => iColumn < r.Cells.m_alCells.Count ? (r.Cells.m_alCells[iColumn].Text ?? "") : "";
			List<Row> alSorted = bAscending
				? alRows.OrderBy(fnKey, StringComparer.CurrentCulture).ToList()
				: alRows.OrderByDescending(fnKey, StringComparer.CurrentCulture).ToList();
			alRows.Clear();
			alRows.AddRange(alSorted);
			m_iSortColumn = iColumn;
			m_bSortAscending = bAscending;
			m_iAnchorRow = -1;
			if (EndSort != null)
				EndSort(this, new ColumnEventArgs());
			ModelChanged();
		}

		#endregion
	}
}
