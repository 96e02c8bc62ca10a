// Stand-in for the ImageComboBox control (namespace ImageComboBox), written from the console's call
// sites only: a ComboBox that owner-draws each item with its image from ImageList, shifted by Indent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageComboBox
{
	public class ImageComboBox : ComboBox
	{
		private ImageList m_oImageList;
		private int m_iIndent;

		public ImageComboBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public ImageList ImageList
		{
			get { return m_oImageList; }
			set
			{
				m_oImageList = value;
				if (m_oImageList != null && ItemHeight < m_oImageList.ImageSize.Height)
					ItemHeight = m_oImageList.ImageSize.Height;
				Invalidate();
			}
		}

		/// <summary>Left offset of each item, in pixels.</summary>
		public int Indent
		{
			get { return m_iIndent; }
			set { m_iIndent = value; Invalidate(); }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				object oItem = Items[e.Index];
				ImageComboBoxItem oImageItem = oItem as ImageComboBoxItem;
				int iImage = oImageItem != null ? oImageItem.ImageIndex : -1;
				int x = e.Bounds.Left + m_iIndent;
				if (m_oImageList != null && iImage >= 0 && iImage < m_oImageList.Images.Count)
				{
					Size sz = m_oImageList.ImageSize;
					m_oImageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2, iImage);
					x += sz.Width + 2;
				}
				Rectangle rcText = Rectangle.FromLTRB(x, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
				TextRenderer.DrawText(e.Graphics, GetItemText(oItem), e.Font, rcText, e.ForeColor,
					TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	[Serializable]
	public class ImageComboBoxItem
	{
		private string m_sText;
		private int m_iImageIndex;

		public ImageComboBoxItem(string sText, int iImageIndex)
		{
			m_sText = sText;
			m_iImageIndex = iImageIndex;
		}

		public string Text { get { return m_sText; } set { m_sText = value; } }
		public int ImageIndex { get { return m_iImageIndex; } set { m_iImageIndex = value; } }

		public override string ToString()
		{
			return m_sText;
		}
	}
}
