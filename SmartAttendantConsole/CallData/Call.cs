using System;
using System.Windows.Forms;

namespace SmartAttendantConsole.CallData
{
	using SmartAttendantConsole.SELDALIO;

	/// <summary>
	/// Call을 다루는 Class
	/// </summary>
	public class Call
	{
		public int						_callId;
		public CallState				_callState = CallState.OffHookState;	//Call과 관련된 상태를 가질 수 있음.
		public CallType					_callType;
		public CallReason				_callReason;
		public string					_callingName;
		public string					_callingAddress;
		public string					_calleeName;
		public string					_calleeAddress;
		public int						_connectedTime;
		
		public int						_softKeyGroup;
		/// <summary>
		/// Holds default(DateTime) until setTalkTime is called.
		/// </summary>
		public DateTime					_talkTime;
		public bool						_isConnected;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="callId"></param>
		/// <param name="state"></param>
		public Call(int callId, CallState state)
		{
			// _callType keeps its default enum value until setCallInfo is called.
			_callId = callId;
			_callState = state;
			_softKeyGroup = 0;
			_connectedTime = 0;
			this._callingName = "";
			this._callingAddress = "";
			this._calleeName = "";
			this._calleeAddress = "";
			_isConnected = false;			
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="callId"></param>
		/// <param name="type"></param>
		public Call(int callId, CallType type)
		{
			// _callState keeps its OffHookState initializer and _isConnected stays false here.
			_callId = callId;
			_callType = type;
			_softKeyGroup = 0;
			_connectedTime = 0;
			this._callingName = "";
			this._callingAddress = "";
			this._calleeName = "";
			this._calleeAddress = "";
		}

		public void setCallInfo(CallType type, string callingName, string callingAddress, 
								string calleeName, string calleeAddress, CallReason reason)
		{
			// All six fields are overwritten, including with null or empty values.
			this._callType = type;
			this._callingName = callingName;
			this._callingAddress = callingAddress;
			this._calleeName = calleeName;
			this._calleeAddress = calleeAddress;
			this._callReason = reason;
		}

		/// <summary>
		/// 해당 통화에 대한 Call 상태를 저장한다.
		/// </summary>
		public void setCallState(CallState state)
		{
			this._callState = state;
		}

		/// <summary>
		// 통화상태가 연결된 시작 시간을 저장한다.
		/// </summary>
		public void setTalkTime()
		{
			// Uses local time, so durations computed against it must also use local time.
			this._talkTime = System.DateTime.Now;
		}

		/// <summary>
		/// 선택된 소프트 키에 대한 정보를 저장한다.
		/// </summary>
		public void setSoftKeyGroupId(int softKeyGroup)
		{
			this._softKeyGroup = softKeyGroup;
		}

		/// <summary>
		/// 선택된 소프트 키 정보를 리턴
		/// </summary>
		public int getSelectedSoftKeyGroup()
		{
			return this._softKeyGroup;
		}

		/// <summary>
		/// 통화시간을 계산하기 위한 통화 시작 시간을 리턴한다.
		/// </summary>
		public DateTime getTalkTime()
		{
			return this._talkTime;
		}
	}
}
