// Stand-in for the phone system's call manager + presence server: the program. Usage:
//   mono StandInServer.exe <psPort> <cmPort> [dataFile]
// Port 0 takes a free port. Standard input takes one command a line (type help).
using System;
using System.IO;
using System.Threading;

namespace StandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int nPsPort, nCmPort;
			if (args.Length < 2 || !int.TryParse(args[0], out nPsPort) || !int.TryParse(args[1], out nCmPort))
			{
				Console.Error.WriteLine("usage: StandInServer.exe <psPort> <cmPort> [dataFile]");
				return 2;
			}
			string sDataFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin-data.xml");
			StandInServer oServer = new StandInServer(sDataFile);
			oServer.Start(nPsPort, nCmPort);
			Console.WriteLine("StandInServer: presence server on 127.0.0.1:" + oServer.PsPort + ", call manager on 127.0.0.1:" + oServer.CmPort
				+ ", data " + sDataFile + " (type help)");

			string sLine;
			while ((sLine = Console.ReadLine()) != null && sLine.Trim() != "quit")
			{
				string sResult = oServer.Execute(sLine);
				if (sResult != "")
				{
					Console.WriteLine(sResult);
				}
			}
			if (sLine == null)
			{
				// no standard input (started in the background): serve until killed
				Thread.Sleep(Timeout.Infinite);
			}
			oServer.Stop();
			return 0;
		}
	}
}
