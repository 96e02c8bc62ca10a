/*
 * A borderless, topmost popup form shows the images of an ImageList in a fixed grid and reports
 * the chosen cell through the ItemClick event. Init draws the grid, the border, the selected-cell
 * background and all images into one cached bitmap. Each paint copies that bitmap and then draws
 * only the hovered cell on top of it. Mouse movement and arrow keys share one current cell held in
 * _nCoordX and _nCoordY, where -1 means no cell. Mouse-up and Return or Space both turn that cell
 * into a row-major item index. Init must run before the form is shown, because painting reads the
 * cached bitmap and the grid sizes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MWCommon;

namespace SmartAttendantConsole {
	public delegate void ImageListPopupEventHandler(Object sender, ImageListPopupEventArgs e);
	/// <summary>
	/// Carries the picked cell as a row-major index into the image list, so in a grid with 5
	/// columns the cell at row 1, column 2 arrives as 7.
	/// </summary>
	public class ImageListPopupEventArgs : EventArgs {
		public int SelectedItem;
		
		public ImageListPopupEventArgs (int selectedItem) {
			SelectedItem = selectedItem;
		}
	}

	public class ImageListPopup : System.Windows.Forms.Form {
		/// <summary>
		/// member variables
		/// </summary>
		protected int				_nCoordX = -1;
		/// <summary>
		/// Column and row of the hovered or keyboard-focused cell; -1 in either means no cell, and
		/// then painting draws no highlight.
		/// </summary>
		protected int				_nCoordY = -1;
		/// <summary>
		/// Cached grid image built by Init and copied on every paint, so changes to
		/// SelectedItemIndex or to the background, line or selected colors made after Init stay
		/// invisible until Init runs again.
		/// </summary>
		protected Bitmap			_Bitmap;
		protected Bitmap			_SelectedBitmap;
		protected ImageList			_imageList;
		protected int				_nBitmapWidth;
		protected int				_nBitmapHeight;
		protected int				_nItemWidth;
		protected int				_nItemHeight;
		protected int				_nRows;
		protected int				_nColumns;
		protected int				_nHSpace;
		protected int				_nVSpace;
		/// <summary>
		/// True between mouse-down and mouse-up; it arms drag and drop in OnMouseMove and makes
		/// painting draw the hovered image one pixel lower and to the right.
		/// </summary>
		protected bool				_bIsMouseDown;

		/// <summary>
		/// Member variables
		/// </summary>
		public Color				BackgroundColor = Color.FromArgb(255,255,255);	// white
		/// <summary>
		/// BackgroundOverColor and BorderColor are read on every paint for the hovered cell, while
		/// the other colors are only drawn into the cached bitmap by Init.
		/// </summary>
		public Color				BackgroundOverColor = Color.FromArgb(241,238,231);// Lightish gray
		public Color				BackgroundSelectedColor = Color.FromArgb(241,238,231);// Lightish gray
		public Color				HLinesColor = Color.FromArgb(222,222,222);// Silverish
		public Color				VLinesColor = Color.FromArgb(165,182,222);// Lightish Blue
		public Color				BorderColor = Color.FromArgb(0,16,123);	// dark blue
		/// <summary>
		/// Read only by Init; with -1, no cell gets the selected background.
		/// </summary>
		public int					SelectedItemIndex = -1;
		public bool					EnableDragDrop = false;
		/// <summary>
		/// Optional tooltip strings, indexed like the images; a cell whose index is past the end of
		/// this list sets no new tooltip.
		/// </summary>
		public ArrayList			ToolTipDescriptionList;
		private ToolTip				m_oToolTip;
		/// <summary>
		/// events
		/// </summary>
		public event ImageListPopupEventHandler ItemClick;

		public ImageListPopup() {
			// Showing and hiding while minimized creates the window handle without the form
			// flashing on screen. The state goes back to Normal before the first real Show.
			// ShowInTaskbar comes first: changed after the handle exists, it recreates the window,
			// which Mono maps and paints before Init.
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			WindowState = FormWindowState.Minimized;
			Show ();
			Hide ();
			WindowState = FormWindowState.Normal;

			TopMost	 = true;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = false;

			// Tooltips appear after a one-second hover and vanish half a second after appearing.
			m_oToolTip = new ToolTip ();
			m_oToolTip.InitialDelay = 1000;
			m_oToolTip.AutoPopDelay = 500;
			ToolTipDescriptionList = new ArrayList();
		}

		/// <summary>
		/// Init
		/// </summary>

		public bool Init (ImageList imageList, int nHSpace, int nVSpace, int nColumns, int nRows) {
			Graphics		g;
			int				i;
			int				j;

			// Each cell is the image size plus the spacing, and the extra pixel in the bitmap size
			// leaves room for the right and bottom border line; with 16x16 images, spacing 4, 5
			// columns and 3 rows, cells are 20x20 and the form is 101x61.
			_imageList = imageList;
			_nColumns = nColumns;
			_nRows = nRows;
			_nHSpace = nHSpace;
			_nVSpace = nVSpace;
			_nItemWidth = _imageList.ImageSize.Width + nHSpace;
			_nItemHeight = _imageList.ImageSize.Height + nVSpace;
			_nBitmapWidth = _nColumns * _nItemWidth + 1;
			_nBitmapHeight = _nRows * _nItemHeight + 1;
			Width = _nBitmapWidth;
			Height = _nBitmapHeight;

			_Bitmap = new Bitmap (_nBitmapWidth, _nBitmapHeight);
			g = Graphics.FromImage (_Bitmap);
			g.FillRectangle ( new SolidBrush (BackgroundColor), 0, 0, _nBitmapWidth, _nBitmapHeight);

			// Draw the vertical grid lines
			for (i = 0; i < _nColumns; i ++) {
				// Lines start at the left edge of each column, so with 20-pixel cells they fall at
				// x = 0, 20, 40, 60 and 80, and the border supplies the line at 100.
				g.DrawLine (new Pen (VLinesColor), i * _nItemWidth, 0, i * _nItemWidth, _nBitmapHeight - 1);
			}

			// Draw the horizontal grid lines
			for (i = 0; i < _nRows; i ++) {
				g.DrawLine (new Pen (HLinesColor), 0, i * _nItemHeight, _nBitmapWidth - 1, i * _nItemHeight);
			}

			// Draw the border
			g.DrawRectangle (new Pen (BorderColor), 0, 0, _nBitmapWidth - 1, _nBitmapHeight - 1);

			int			x;
			int			y;
			int			nColumn;
			int			nRow;
			int			nItemIndex;

			// draw selected item background if any selected item
			if (SelectedItemIndex != -1) {
				// The scan looks for the cell whose row-major index equals SelectedItemIndex; the
				// fill below is inset by one pixel so the grid lines around that cell stay
				// visible.
				x = _nColumns;
				y = _nRows;

				for (nColumn=0; nColumn<_nColumns; nColumn++) {
					for (nRow=0; nRow<_nRows; nRow++) {
						nItemIndex = nRow*_nColumns+nColumn;
						
						if (nItemIndex == SelectedItemIndex) {
							x = nColumn*_nItemWidth;
							y = nRow*_nItemHeight;
						}
					}
				}
				g.FillRectangle (new SolidBrush (BackgroundSelectedColor), x+1, y+1, _nItemWidth-2, _nItemHeight-2);
			}

			// Draw the images
			for (x = 0; x < _nColumns; x ++) {
				for (y = 0; y < _nRows; y ++) {
					// Cells past the last image are left empty; offsetting by half the spacing
					// centres each image inside its cell.
					if (y * _nColumns + x < imageList.Images.Count) {
						imageList.Draw (g, x * _nItemWidth + _nHSpace / 2, y * _nItemHeight + nVSpace / 2,
							imageList.ImageSize.Width, imageList.ImageSize.Height, y * _nColumns + x);
					}
				}
			}
			// The result is always true.
			return true;
		}

		/// <summary>
		/// Show
		/// </summary>

		public new void Show (int x, int y) {
			// Hides Form.Show through the new keyword, so callers place the popup at a screen
			// position before it appears.
			Left = x;
			Top = y;
			base.Show ();
		}

		/// <summary>
		/// All event handlers
		/// </summary>

		protected override void OnMouseLeave (EventArgs ea)  {
			base.OnMouseLeave (ea);
			// Clearing the cell removes the hover highlight once the pointer leaves the form.
			_nCoordX = -1;
			_nCoordY = -1;
			Invalidate ();
		}

		protected override void OnDeactivate (EventArgs ea) {
			// Losing focus closes the popup, and activation goes back to the owning form first
			// when there is one.
			if (Owner != null) {
				Owner.Activate ();
			}
			Hide ();
		}

		protected override void OnKeyDown (KeyEventArgs kea) {
			// When no cell is current, the first key only places the cursor on the top-left cell
			// and is otherwise ignored.
			if (_nCoordX == -1 || _nCoordY == -1) {
				_nCoordX = 0;
				_nCoordY = 0;
				Invalidate ();
				return;
			}
			switch (kea.KeyCode) {
			case Keys.Down:
				if (_nCoordY < _nRows - 1) {
					_nCoordY ++;
					Invalidate ();
				}
				break;
			case Keys.Up:
				if (_nCoordY > 0) {
					_nCoordY --;
					Invalidate ();
				}
				break;
			case Keys.Right:
				if (_nCoordX < _nColumns - 1) {
					_nCoordX ++;
					Invalidate ();
				}
				break;
			case Keys.Left:
				if (_nCoordX > 0) {
					_nCoordX -- ;
					Invalidate ();
				}
				break;
			case Keys.Return:
			case Keys.Space:
				int			nIndex;

				// Keyboard picks use the same row-major index as the mouse; with no ItemClick
				// subscriber, or a cell past the last image, the key does nothing and the popup
				// stays open.
				nIndex = _nCoordY * _nColumns + _nCoordX;
				if (ItemClick != null) {
					if (nIndex >= 0 && nIndex < _imageList.Images.Count) {
						ItemClick (this, new ImageListPopupEventArgs (nIndex));
						_nCoordX = -1;
						_nCoordY = -1;
						Hide ();
					}
				}
				break;
			case Keys.Escape:
				// Escape closes the popup without raising ItemClick.
				_nCoordX = -1;
				_nCoordY = -1;
				Hide ();
				break;
			}
		}

		protected override void OnMouseMove (MouseEventArgs mea) {
			int			nIndex;
			String		sToolTipText;

			if (ClientRectangle.Contains (new Point (mea.X, mea.Y))) {
				if (EnableDragDrop && _bIsMouseDown) {
					// The drag carries the cell that was current before this move, as its index in
					// text form plus the image itself; DoDragDrop returns when the drag ends, and
					// the press then counts as over.
					nIndex = _nCoordY * _nColumns + _nCoordX;
					if (nIndex >=  _imageList.Images.Count)
						return;
					DataObject dobj = new DataObject ();

					dobj.SetData (DataFormats.Text, nIndex.ToString ());
					dobj.SetData (DataFormats.Bitmap, _imageList.Images [nIndex]);

					DoDragDrop (dobj, DragDropEffects.Copy | DragDropEffects.Move);
					_bIsMouseDown = false;
				}
				// Integer division maps the pointer to a cell: with 20x20 cells a pointer at (45,
				// 30) is column 2, row 1; the tooltip and the repaint happen only when that cell
				// changes.
				if (mea.X / _nItemWidth != _nCoordX || mea.Y / _nItemHeight != _nCoordY) {
					_nCoordX = mea.X / _nItemWidth;
					_nCoordY = mea.Y / _nItemHeight;

					//Write sToolTipText
					if (_nCoordX != -1 && _nCoordY != -1 && _nCoordY * _nColumns + _nCoordX < _imageList.Images.Count) {
						if (ToolTipDescriptionList.Count > 0 && _nCoordY * _nColumns + _nCoordX < ToolTipDescriptionList.Count) {
							sToolTipText = (String) ToolTipDescriptionList [_nCoordY * _nColumns + _nCoordX];
							m_oToolTip.RemoveAll ();
							m_oToolTip.SetToolTip (this, sToolTipText);
						}
					}
					Invalidate ();
				}
			} else {
				_nCoordX = -1;
				_nCoordY = -1;
				Invalidate ();
			}
			base.OnMouseMove (mea);
		}

		protected override void OnMouseDown (MouseEventArgs mea) {
			base.OnMouseDown (mea);
			// Press clears existing tooltips, and the repaint shows the hovered image in its
			// pressed position.
			_bIsMouseDown = true;
			m_oToolTip.RemoveAll ();
			Invalidate ();
		}

		protected override void OnMouseUp (MouseEventArgs mea) {
			base.OnMouseUp (mea);
			_bIsMouseDown = false;
			
			int nIndex;
			// With no current cell both coordinates are -1, so in a 5-column grid the index is -6
			// and the range check drops the click; unlike the keyboard path, this path keeps the
			// current cell after the popup hides.
			nIndex = _nCoordY * _nColumns + _nCoordX;
			if (ItemClick != null) {
				if (nIndex >= 0 && nIndex < _imageList.Images.Count) {
					ItemClick (this, new ImageListPopupEventArgs (nIndex));
					Hide ();
				}
			}
		}

		// Handler for the paint background
		protected override void OnPaintBackground (PaintEventArgs pea) {
			Graphics			nativeGraphics;
			Bitmap				memBitmap;
			Graphics			memGraphics;

			// The cached grid and the hover overlay are put together in a temporary bitmap, and
			// the finished image reaches the screen in one DrawImage call.
			nativeGraphics = pea.Graphics;
			nativeGraphics.PageUnit = GraphicsUnit.Pixel;
			memBitmap = new Bitmap (_nBitmapWidth, _nBitmapHeight);
			memGraphics = Graphics.FromImage (memBitmap);
			memGraphics.DrawImage (_Bitmap, 0, 0);

			if (_nCoordX != -1 && _nCoordY != -1 && _nCoordY * _nColumns + _nCoordX < _imageList.Images.Count) {
				memGraphics.FillRectangle (new SolidBrush (BackgroundOverColor),
					_nCoordX * _nItemWidth + 1, _nCoordY * _nItemHeight + 1,
					_nItemWidth - 1, _nItemHeight - 1);
				// Drawing the image one pixel right and down while the button is held gives the
				// cell a pressed look.
				if (_bIsMouseDown) {
					_imageList.Draw (memGraphics, _nCoordX * _nItemWidth + _nHSpace / 2 + 1,
						_nCoordY * _nItemHeight + _nVSpace / 2 + 1,
						_imageList.ImageSize.Width, _imageList.ImageSize.Height,
						_nCoordY * _nColumns + _nCoordX);
				} else {
					_imageList.Draw (memGraphics, _nCoordX * _nItemWidth + _nHSpace / 2,
						_nCoordY * _nItemHeight + _nVSpace / 2,
						_imageList.ImageSize.Width, _imageList.ImageSize.Height,
						_nCoordY * _nColumns + _nCoordX);
				}
				// The hover frame spans the full cell, one pixel wider than the inner fill, so it
				// covers the grid lines on both sides.
				memGraphics.DrawRectangle (new Pen (BorderColor),
					_nCoordX * _nItemWidth,
					_nCoordY * _nItemHeight,
					_nItemWidth,
					_nItemHeight);
			}
			nativeGraphics.DrawImage (memBitmap, 0, 0);
			memGraphics.Dispose ();
			memBitmap.Dispose ();
		}
	}
}
