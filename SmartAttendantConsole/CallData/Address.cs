using System;
using System.Windows.Forms;
using System.Collections;

namespace SmartAttendantConsole.CallData
{	
	using SmartAttendantConsole.SELDALIO;
	/// <summary>
	/// Address를 다루는 Class
	/// </summary>
	public class Address
	{
		public string	_address;						// CM에서 지정된 Address (ID)
		public string	_name;							// Address에 해당하는 name
		/// <summary>
		/// Public, but the methods here lock its SyncRoot. Code using it directly must take the
		/// same lock.
		/// </summary>
		public ArrayList _callList;
		public int		_selectedCall;					// 선택된 call 정보

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="address"></param>
		/// <param name="name"></param>
		public Address(string address, string name)
		{
			this._address = address;
			this._name = name;
			this._callList = new ArrayList();
			// -1 means no call selected. selectCall stores a call id, not an index.
			this._selectedCall = -1;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Address()
		{
			this._callList.Clear();
		}

		/// <summary>
		/// ArrayList에 추가시킨다.
		/// </summary>
		public void AddCall(Call call)
		{
			lock (this._callList.SyncRoot)
			{
				// There is no duplicate check. With repeated ids, lookups and removal act on the
				// first match.
				this._callList.Add(call);
			}
		}

		/// <summary>
		/// ArrayList에 에서 제거시킨다.
		/// </summary>
		public bool removeCall(int callId)
		{
			if(this._callList.Count==0)
				return false;

			lock(this._callList.SyncRoot)
			{
				for(int i=0; i<this._callList.Count; i++)
				{
					Call call = (Call) this._callList[i];
					if(call._callId==callId)
					{
						// Removes only the first call with this id.
						this._callList.RemoveAt(i);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// ArrayList에 에서 제거시킨다.
		/// </summary>
		public bool removeAllCall()
		{
			if(this._callList.Count==0)
				return false;

			lock(this._callList.SyncRoot)
			{
				this._callList.Clear();
			}
			// Returns false whether or not anything was cleared.
			return false;
		}

		/// <summary>
		/// ArrayList에 에서 해당 call을 업데이트한다.
		/// </summary>
		public bool updateCall(Call call)
		{
			if(this._callList.Count==0)
				return false;

			lock(this._callList.SyncRoot)
			{
				for(int i=0; i<this._callList.Count; i++)
				{
					Call dumCall = (Call) this._callList[i];
					if(dumCall._callId==call._callId)
					{
						// Replaces the stored object by id. A call not in the list is not added.
						this._callList[i] = call;
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// index을 이용하여 arraylist의 call object를 리턴.
		/// </summary>
		public Call getCallByIndex(int index)
		{
			if(this._callList.Count==0)
				return null;

			// A negative index is not caught here and makes ArrayList throw
			// ArgumentOutOfRangeException.
			if(this._callList.Count <= index)
				return null;
			
			lock(this._callList.SyncRoot)
			{
				Call call = (Call) this._callList[index];
				return call;
			}
		}

		/// <summary>
		/// callId을 이용하여 call object를 리턴
		/// </summary>
		public Call getCallByCallId(int callId)
		{
			if(this._callList.Count==0)
				return null;
			
			lock(this._callList.SyncRoot)
			{
				for(int i=0; i<this._callList.Count; i++)
				{
					Call call = (Call) this._callList[i];
					if(call._callId==callId)
					{
						return call;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 선택된 call 정보
		/// </summary>
		public void selectCall(int callId)
		{
			this._selectedCall = callId;
		}

		/// <summary>
		/// Call count
		/// </summary>
		public int getCallCount()
		{
			int returnValue=0;
			lock(this._callList.SyncRoot)
			{
				returnValue = this._callList.Count;
			}
			return returnValue;
		}

	}
}
