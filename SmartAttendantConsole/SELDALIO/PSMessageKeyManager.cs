/*
 * Static wrapper over PSMessageKeyTable that hands out message keys and maps each key to the
 * object that made the request. The initialize method empties the table and sets its _msgKey field
 * to 0.
 */
using System.Windows.Forms;

namespace SmartAttendantConsole.SELDALIO
{
	public class PSMessageKeyManager
	{
		public PSMessageKeyManager()
		{
		}
		public static void initialize()
		{
			PSMessageKeyTable.RemoveAll();
			PSMessageKeyTable._msgKey = 0;
		}

		public static uint getMsgKey()
		{
			return PSMessageKeyTable.GetMsgKey();
		} 

		public static void addRequester(uint msgKey, object requester)
		{
			PSMessageKeyTable.AddEntry(msgKey, requester);
		}
		public static void removeRequester(uint msgKey)
		{
			PSMessageKeyTable.RemoveEntry(msgKey);
		}

		public static RequestMsg getRequester(uint msgKey)
		{
			RequestMsg requester = null;
			// The stored object is cast to RequestMsg, so an entry of any other type throws
			// InvalidCastException.
			requester = (RequestMsg)PSMessageKeyTable.GetEntry(msgKey);
			return requester;
		}

		public static bool isContainRquester(uint msgKey)
		{
			if(PSMessageKeyTable.IsEntryExist(msgKey))
				return true;
			return false;
		}	

	}
}
