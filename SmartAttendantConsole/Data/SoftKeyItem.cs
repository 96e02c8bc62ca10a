/*
 * Pairs a soft key number with the name of the function it triggers, in a mutable holder whose
 * fields the constructor always sets.
 */
using System;

namespace SmartAttendantConsole.Data
{
	public class SoftKeyItem
	{
		private int m_nKeyId = -1;
		private string m_sFunctionName = String.Empty;

		public SoftKeyItem(int nKeyId, string sFunctionName)
		{
			m_nKeyId = nKeyId;
			m_sFunctionName = sFunctionName;
		}

		public int KeyId
		{
			get
			{
				return m_nKeyId;
			}
			set
			{
				m_nKeyId = value;
			}
		}
		public string FunctionName
		{
			get
			{
				return m_sFunctionName;
			}
			set
			{
				m_sFunctionName =  value;
			}
		}
	}
}
