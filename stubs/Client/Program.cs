// Stand-in for the host ERP client's part: it signs in (a stand-in Session whose server folder comes
// from the ServerFolder setting) and starts Ice.Lib.App.Launch, the class the real client calls.
// Optional arguments become the launch options:
//   agent <agentID> <schedNum> <taskNum>                  a scheduled agent task (ReportArgs)
//   process <company> <systemCode> <processID> <taskNum>  a saved process task (ProcessArgs)
using System;
using System.Configuration;
using System.IO;
using Ice.Core;
using Ice.UI.FormFunctions;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ServerFolder"]);
		Session session = new Session(ConfigurationManager.AppSettings["UserID"], ConfigurationManager.AppSettings["CompanyID"], folder);
		object launchOptions = null;
		if (args.Length == 4 && args[0] == "agent")
			launchOptions = new ReportArgs(args[1], long.Parse(args[2]), int.Parse(args[3]));
		else if (args.Length == 5 && args[0] == "process")
			launchOptions = new ProcessArgs(args[1], args[2], args[3], int.Parse(args[4]));
		else if (args.Length > 0)
		{
			Console.Error.WriteLine("usage: Client.exe [agent <agentID> <schedNum> <taskNum> | process <company> <systemCode> <processID> <taskNum>]");
			Environment.Exit(2);
		}
		new Ice.Lib.App.Launch().Run(session, launchOptions);
	}
}
