/*
 * Writes categorized log lines through System.Diagnostics.Trace, and each level has a static
 * on/off switch that its method checks before writing. Trace.WriteLine calls are conditional on
 * the TRACE symbol, so this define keeps them compiled in this file even when the project does not
 * define it. LogType and TagConstant expose the same UI category string as LogCategory.
 */
#define TRACE
using System.Diagnostics;
namespace SmartAttendantConsole
{
	/// <summary>
	/// Logger에 대한 요약 설명입니다.
	/// </summary>
	public class Logger
	{
		#region 멤버 변수 -----------------------------------------------------
		
		/// <summary>
		/// All four levels start enabled. The flags are static, so a switch applies to every caller
		/// in the process.
		/// </summary>
		private static bool m_bIsDebugEnable	= true					;
		private static bool m_bIsInfoEnable		= true					;
		private static bool m_bIsWarnEnable		= true					;
		private static bool m_bIsErrorEnable	= true					;

		/// <summary>
		/// Read back only through IsLogWriteEnable; none of the four level methods checks it.
		/// </summary>
		private static bool m_bIsLogWrite		= false					;
		#endregion ------------------------------------------------------------

		////////////////////////////////////////////////////////////////////////////////
		#region 프로퍼티 ------------------------------------------------------
		public static bool IsLogWriteEnable
		{
			get
			{
				return m_bIsLogWrite;	
			}
		}

		#endregion ------------------------------------------------------------

		////////////////////////////////////////////////////////////////////////////////
		#region Public Method -------------------------------------------------
		
		public static void EnableLogWrite(bool isStatus)
		{
			// Only stores the flag, so changing it does not alter what Debug, Info, Warn or Error
			// write.
			m_bIsLogWrite = isStatus;
		}

		public static void EnableDebug(bool isStatus)
		{
			m_bIsDebugEnable = isStatus;
		}

		public static void EnableInfo(bool isStatus)
		{
			m_bIsInfoEnable = isStatus;
		}

		public static void EnableWarn(bool isStatus)
		{
			m_bIsWarnEnable = isStatus;
		}

		public static void EnableError(bool isStatus)
		{
			m_bIsErrorEnable = isStatus;
		}
		#endregion ------------------------------------------------------------

		////////////////////////////////////////////////////////////////////////////////
		#region 생성, 초기화, 해제 --------------------------------------------
		
		public Logger()
		{
		}


		#endregion ------------------------------------------------------------





		#region 이벤트 핸들러 -------------------------------------------------
		#endregion ------------------------------------------------------------

		#region 로그 출력 함수 ------------------------------------------------

		public static void Debug(string sCategory, string sMessage)
		{
			if ( !m_bIsDebugEnable )
				return;
			// Category UI and message connected produce [Debug][UI]connected, with no space before
			// the message.
			Trace.WriteLine("[Debug]["+sCategory+"]"+sMessage);

		}
		
		public static void Info(string sCategory, string sMessage)
		{
			if ( !m_bIsInfoEnable )
				return;
			Trace.WriteLine("[Info]["+sCategory+"]"+sMessage);
		}

		public static void Warn(string sCategory, string sMessage)
		{
			if ( !m_bIsWarnEnable )
				return;			
			Trace.WriteLine("[Warn]["+sCategory+"]"+sMessage);
		
		}

		public static void Error(string sCategory, string sMessage)
		{
			if ( !m_bIsErrorEnable )
				return;

			Trace.WriteLine("[Error]["+sCategory+"]"+sMessage);
		}
		#endregion ------------------------------------------------------------

		////////////////////////////////////////////////////////////////////////////////
		#region 외부에 공개된 메서드 ------------------------------------------
		#endregion ------------------------------------------------------------

		/// <summary>
		/// 로그 분류: 화면(UI)
		/// </summary>
		public class LogCategory
		{
			/// <summary>
			/// Because this is const, its value is copied into LogType.UI and TagConstant.UI at
			/// compile time.
			/// </summary>
			public const string UI = "UI";
		}
	}

	/// <summary>
	/// SELDALIO 요청 로그의 분류
	/// </summary>
	public class LogType
	{
		public const string UI = Logger.LogCategory.UI;
	}

	/// <summary>
	/// 주소록 데이터 로그의 분류
	/// </summary>
	public class TagConstant
	{
		public const string UI = Logger.LogCategory.UI;
	}
}
