/*
 * Keeps a user's id and name fixed after construction. The display name starts empty and can
 * change through its setter.
 */
namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// SimpleUserInfo에 대한 요약 설명입니다.
	/// </summary>
	public class SimpleUserInfo
	{
		#region 내부 멤버  변수 -----------------------------------------------
		private string				m_sUserId				= string.Empty	;
		private string				m_sUserName				= string.Empty	;
		/// <summary>
		/// Not set by the constructor, so it stays empty until DisplayName is assigned.
		/// </summary>
		private string				m_sDisplayName			= string.Empty	;
		#endregion ------------------------------------------------------------ 


		#region 외부 프로퍼티 -------------------------------------------------

		public string UserId				
		{
			get	{ return m_sUserId				; }
		}

		public string UserName
		{
			get	{ return m_sUserName			; }
		}

		public string DisplayName
		{
			get	{ return m_sDisplayName			; }
			set	{ m_sDisplayName	= value		; }
		}
		
		#endregion ------------------------------------------------------------		




		#region 생성, 초기화, 해제 --------------------------------------------

		public SimpleUserInfo(
			string sUserId,
			string sUserName
			)
		{
			m_sUserId = sUserId;
			// An empty name falls back to the id, so ("1001", "") yields UserName "1001" and
			// UserName is empty only when both are. A null name throws NullReferenceException on
			// Length.
			if ( sUserName.Length == 0 )
				m_sUserName = sUserId;
			else
				m_sUserName = sUserName;
		}

		#endregion ------------------------------------------------------------





		#region 외부에 공개된 메서드 ------------------------------------------
		#endregion ------------------------------------------------------------





		#region 내부에서 사용되는 메서드 --------------------------------------

		#endregion ------------------------------------------------------------




		#region 이벤트 핸들러 -------------------------------------------------
		#endregion ------------------------------------------------------------


	}
}
