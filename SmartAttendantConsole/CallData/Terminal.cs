using System;
using System.Windows.Forms;
using System.Collections;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.CallData
{	
	/// <summary>
	/// Terminal을 다루는 Class
	/// </summary>
	public class Terminal
	{
		public int			_id;									// Terminal ID, SSCP를 사용하기 위해서는 반드시 필요.
		public string		_name;									// terminal의 이름
		/// <summary>
		/// Empty string when no address is selected.
		/// </summary>
		public string		_selectedAddress = string.Empty;		// 선택된 Address
		public bool			_isRunning;								// Terminal의 Run여부
		public string		_ip	= string.Empty;						// BoxIP
		public DeviceType	_deviceType;							// 단말기 유형
		/// <summary>
		/// Public, but the methods here lock its SyncRoot. Code using it directly must take the
		/// same lock.
		/// </summary>
		public ArrayList	_addressList;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id"></param>
		/// <param name="name"></param>
		/// <param name="ip"></param>
		public Terminal(int id, string name, string ip)
		{
			this._id = id;
			this._name = name;
			this._ip = ip;
			_addressList = new ArrayList();
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Terminal()
		{
			this._addressList.Clear();
		}

		/// <summary>
		/// 해당 address를 terminal에 추가시킨다.
		/// </summary>
		public void addAddress(Address address)
		{
			lock(this._addressList.SyncRoot)
			{
				this._addressList.Add(address);
			}
		}

		/// <summary>
		/// 해당 address를 terminal에 제거한다.
		/// </summary>
		public bool removeAddress(string address)
		{
			if(this._addressList.Count==0)
				return false;

			lock(this._addressList.SyncRoot)
			{
				for(int i=0; i<this._addressList.Count; i++)
				{
					Address dumAdd = (Address) this._addressList[i];
					// Ordinal, case-sensitive comparison. Only the first match is removed.
					if(dumAdd._address==address)
					{
						this._addressList.RemoveAt(i);
						return true;
					}
				}
			}
			return false;

		}

		/// <summary>
		/// 해당 address를 terminal에 업데이트 시킨다.
		/// </summary>
		public bool updateAddress(Address address)
		{
			if(this._addressList.Count==0)
				return false;

			lock(this._addressList.SyncRoot)
			{
				for(int i=0; i<this._addressList.Count; i++)
				{
					Address dumAdd = (Address) this._addressList[i];
					if(dumAdd._address==address._address)
					{
						// The whole Address is replaced, so calls held in the old object are
						// dropped unless the new one carries them.
						this._addressList[i] = address;
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// 인덱스를 가지고 Address를 Return한다.
		/// </summary>
		public Address getAddressByIndex(int index)
		{
			if(this._addressList.Count==0)
				return null;

			// A negative index is not caught here and makes ArrayList throw
			// ArgumentOutOfRangeException.
			if(this._addressList.Count <= index)
				return null;

			lock(this._addressList.SyncRoot)
			{
				Address address = (Address) this._addressList[index];
				return address;
			}
		}

		/// <summary>
		/// 문자열를 가지고 Address를 Return한다.
		/// </summary>
		public Address getAddressByAddress(string address)
		{
			try
			{
				if(this._addressList.Count==0)
					return null;

				lock(this._addressList.SyncRoot)
				{
					for(int i=0; i<this._addressList.Count; i++)
					{
						Address dumAddress = (Address)this._addressList[i];
						if(dumAddress._address == address)
						{
							return dumAddress;
						}
					}
				return null;
				}
			}
			catch (Exception e)
			{
				// The stack trace is logged before the exception goes on to the caller.
				Logger.Info("UI", e.StackTrace);
				throw e;
			}
		}

		/// <summary>
		/// 선택된 Address정보를 저장한다.
		/// </summary>
		public void selectAddress(string address)
		{
			this._selectedAddress = address;
		}

		/// <summary>
		/// Address Count를 Return한다.
		/// </summary>
		public int getAddressCount()
		{
			int returnValue = 0;
			lock(this._addressList.SyncRoot)
			{
				returnValue = this._addressList.Count;
			}
			return returnValue;
		}

		/// <summary>
		/// 해당 CallId를 가진 Address를 Return한다.
		/// </summary>
		public Address getAddressByCallId(int callId)
		{
			if(this._addressList.Count==0)
			{
				return null;
			}
			// Holds this list's lock while getCallByIndex takes each address's call-list lock.
			// Taking them in the opposite order elsewhere can deadlock. Returns the first address
			// holding the call id.
			lock(this._addressList.SyncRoot)
			{
				for(int i=0; i<this._addressList.Count; i++)
				{
					Address address = (Address)this._addressList[i];

					for(int j=0; j<address._callList.Count; j++)
					{
						Call call = (Call) address.getCallByIndex(j);
						if(call._callId == callId)
						{
							return address;
						}
					}
				}
				return null;			
			}
		}
	}
}
