using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace SmartAttendantConsole 
{
	/// <summary>
	/// Class implementing the IComparer interface for comparing ListViewItems
	/// based on the selected column and the order (Ascending/descending)
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// Current column to sort on
		/// </summary>
		private int m_nCol;
		/// <summary>
		/// Numeric comparison of the column 
		/// </summary>
		private bool m_bNumeric;
		/// <summary>
		/// Order of sorting to use (Ascending/Descending)
		/// </summary>
		private SortOrder m_oSortingType;

		/// <summary>
		/// Default Constructor for ListViewItemComparer class,
		/// uses 0 : first Column of ListView and treats string comparison
		/// </summary>
		public ListViewItemComparer()
		{
			m_nCol = 0;
			// Sorting starts as a string comparison in ascending order.
			bNumeric = false;
			SortingType = SortOrder.None;
		}

		/// <summary>
		/// Custom Constructor for ListViewItemComparer 
		/// </summary>
		/// <param name="column">Index of column to use for comparing</param>
		/// <remarks>
		/// Column Indexes are zero based.
		/// </remarks>
		public ListViewItemComparer(int column)
		{
			// The index must be smaller than the sub-item count of every row compared, or SubItems
			// throws an out-of-range error.
			m_nCol = column;
			bNumeric = false;
			SortingType = SortOrder.None;
		}

		/// <summary>
		/// Method in the IComparer interface, which allows us to custom
		/// define our Comparison function.
		/// </summary>
		/// <param name="x">First ListViewItem to compare</param>
		/// <param name="y">Second ListViewItem to compare</param>
		/// <returns>Integer represting the comparison of the two 
		/// Items passed in - used by the sorting algorithm to sort the
		/// ListView prior to rendering</returns>
		public int Compare(object x, object y)
		{
			// Numeric mode converts the cell text with Convert.ToInt32. Text that is not an
			// integer throws FormatException, and null text reads as 0.
			if (m_bNumeric)
			{
				// SortOrder.None sorts the same as Ascending.
				if ((m_oSortingType == SortOrder.None) || (m_oSortingType == SortOrder.Ascending))
				{
					// The sign of the difference orders the rows. For 7 and 3 this gives 4, so x
					// sorts after y.
					return System.Convert.ToInt32(((ListViewItem) x).SubItems[m_nCol].Text) - 
						   System.Convert.ToInt32(((ListViewItem) y).SubItems[m_nCol].Text);
				}
				else
				{
					return (-(System.Convert.ToInt32(((ListViewItem) x).SubItems[m_nCol].Text) - 
						      System.Convert.ToInt32(((ListViewItem) y).SubItems[m_nCol].Text)));
				}
			}
			else
			{
				if ((m_oSortingType == SortOrder.None) || (m_oSortingType == SortOrder.Ascending)) 
				{
					// This uses the culture-aware string comparison, which is case-sensitive.
					return string.Compare(((ListViewItem) x).SubItems[m_nCol].Text, 
										  ((ListViewItem) y).SubItems[m_nCol].Text);
				}
				else
				{
					return (-string.Compare(((ListViewItem) x).SubItems[m_nCol].Text, 
											((ListViewItem) y).SubItems[m_nCol].Text));
				}
			}
		}

		/// <summary>
		/// Numeric comparison of the column : True for Numeric, False for String comparisons
		/// </summary>
		public bool bNumeric
		{
			// This property is write-only, so the mode can be set but not read back.
			set { m_bNumeric = value; }
		}

		/// <summary>
		/// Order of sorting to use (Ascending/Descending)
		/// </summary>
		public SortOrder SortingType
		{
			get { return m_oSortingType; }
			set { m_oSortingType = value; }
		}
	}
}
