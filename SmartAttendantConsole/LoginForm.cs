namespace SmartAttendantConsole
{
	/// <summary>
	/// 시나리오 진행 상태.
	/// </summary>
	internal enum ScenState 
	{
		/// <summary>
		/// Numbering starts at 1, so a zero value matches no state.
		/// </summary>
		S0000 = 1,
		S0001,
		S0002,
		S0003,
		S0004,
		S1000,
		S9000,
		S9999
	}


	/// <summary>
	/// Agent 메시지 유형.
	/// </summary>
	internal enum AgentMsgType 
	{
		AgentStart = 1,
		AgentStop = 2,
		AgentEnd = 3,
		AgentStatus = 4,
		ScenResult = 5,
		AgentTSP
	}
}
