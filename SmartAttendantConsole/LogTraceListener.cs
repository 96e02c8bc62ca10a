using System;
using System.Windows.Forms;
using System.IO;

namespace SmartAttendantConsole
{
	/// <summary>
	/// LogTraceListener
	/// </summary>
	public class LogTraceListener : System.Diagnostics.TraceListener 
	{

		#region Member Variable

		public FormLogView m_oFrmLogView;

		private StreamWriter m_oOutputWriter;

		#endregion


		/// <summary>
		/// Constructor
		/// </summary>
		public LogTraceListener(FormLogView oFrmLogView)
		{
			m_oFrmLogView = oFrmLogView;

			// The file name is fixed here from the start date: log_ plus year, month and day
			// padded to 4, 2 and 2 digits. Writes after midnight still go to that file.
			DateTime eLogDate = DateTime.Now;

			// Log File이 없으면 Log File을 생성한다. -- 생성할 경우 오버라이드 
			string szLogFileName = Application.StartupPath+"\\Logs\\log_" + String.Format("{0:0000}{1:00}{2:00}", 
				eLogDate.Year, eLogDate.Month, eLogDate.Day) + ".txt";
			
			// 폴더가 없으면 폴더 생성
			string szLogPath = Application.StartupPath+"\\Logs";
			if (!Directory.Exists(szLogPath))
			{
				Directory.CreateDirectory(szLogPath);
			}
			if (!File.Exists (szLogFileName))
			{
				// Create then close at once so the handle is released before AppendText opens the
				// file.
				Stream fileStream = File.Create(szLogFileName);
				fileStream.Close();
			}

			// Log를 File에 썼을때 바로 기록하도록 스트림을 열어둔다.
			m_oOutputWriter = File.AppendText(szLogFileName);
			m_oOutputWriter.AutoFlush = true;		
		}

		/// <summary>
		/// LogWrite
		/// </summary>
		public override void WriteLine(string sMessage)
		{
			try 
			{
				if (m_oFrmLogView.Visible) 
				{
					// Log를 LogViewer에 쓴다.
					m_oFrmLogView.AddLogToViewer (sMessage);
				}
				// 설정에 따라 Log 파일에 Log를 쓰도록 설정했을 경우  
				if (Logger.IsLogWriteEnable) 
				{
					DateTime timeNow = DateTime.Now;
					// 시간정보와 함께 Log를 File에 쓴다.
					m_oOutputWriter.WriteLine(string.Format(@"[{0:00}:{1:00}:{2:00}]{3}",
						timeNow.Hour, timeNow.Minute, timeNow.Second, sMessage));

					// Buffer 처리 되는 것 없이 바로 기록하도록 설정
					m_oOutputWriter.Flush(); 
				}
			} 
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// LogWrite
		/// </summary>
		public override void Write(string sMessage) 
		{

			try 
			{
				// Write only feeds the viewer. Text without a line end never reaches the file.
				if (m_oFrmLogView.Visible) 
				{
					// Log를 LogViewer에 쓴다.
					m_oFrmLogView.AddLogToViewer (sMessage);
				}
			} 
			catch (Exception e) 
			{
				throw e;
			}
		}
	}
}
