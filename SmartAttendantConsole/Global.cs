namespace SmartAttendantConsole
{
	public class Global
	{
		/// <summary>
		/// This static field is shared by the whole process, with no locking.
		/// </summary>
		public static uint AgentCount;
		//Supervision 记录当前坐席状态
		public static int state;

		#region GetStateName
		/// <summary>
		/// Each known ScenState value maps to its own name. Any other value returns "UnKnown
		/// State" and never throws.
		/// </summary>
		public static string GetStateName(int state)
		{
			switch(state)
			{
				case (int)ScenState.S0000:
					return "S0000";
				case (int)ScenState.S0001:
					return "S0001";
				case (int)ScenState.S0002:
					return "S0002";
				case (int)ScenState.S0003:
					return "S0003";
				case (int)ScenState.S0004:
					return "S0004";
				case (int)ScenState.S1000:
					return "S1000";
				case (int)ScenState.S9000:
					return "S9000";	
				case (int)ScenState.S9999:
					return "S9999";
				default:
					return "UnKnown State";
			}
		}
		#endregion
	}
}
