/*
 * Holds one device's type, name, terminal id, status flag and IP as values that callers read and
 * write through properties, alongside a list of addresses that callers fill through its getter.
 */
using System;

namespace SmartAttendantConsole.Data
{
	public class DeviceItem
	{
		private SELDALIO.DeviceType m_enDeviceType;	
		private string m_sDeviceName = string.Empty;		
		private int m_nTerminalId = -1;		
		private bool m_bIsStatus;
		private string m_sDeviceIp = string.Empty;		
		System.Collections.ArrayList m_oAddressList;
		
		public DeviceItem(SELDALIO.DeviceType enDeviceType, string sDeviceName, int nTerminalId, bool bIsStatus, string sIp)
		{
			m_enDeviceType = enDeviceType;			
			m_sDeviceName = sDeviceName;			
			m_nTerminalId = nTerminalId;			
			m_bIsStatus = bIsStatus;
			m_sDeviceIp = sIp;			
			m_oAddressList = new System.Collections.ArrayList();
		}

		public SELDALIO.DeviceType Type 		{
			get{return m_enDeviceType;}
			set{m_enDeviceType=value;}
		}		

		public string Name		{			
			get{return m_sDeviceName;}
			set{m_sDeviceName=value;}
		}

		public int Id		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}

		public bool StatusOn
		{
			get{return m_bIsStatus;}
			set{m_bIsStatus=value;}
		}

		/// <summary>
		/// There is no setter: the list is created empty in the constructor and the getter returns
		/// that same instance, so callers add and remove addresses on it directly, and it is never
		/// null.
		/// </summary>
		public System.Collections.ArrayList AddressList
		{
			get{return m_oAddressList;}			
		}

		public string IP
		{
			get{return m_sDeviceIp;}
			set{m_sDeviceIp=value;}			
		}
	}
}
