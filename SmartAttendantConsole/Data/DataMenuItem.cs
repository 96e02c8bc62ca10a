using System.Windows.Forms;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Summary description for DataMenuItem.
	/// </summary>
	public class DataMenuItem : MenuItem
	{
		/// <summary>
		/// Set to null here. Nothing in this class reads or writes it again.
		/// </summary>
		protected object m_oTag = null;

		public DataMenuItem(string sText) : base(sText)
		{}
	}
}
