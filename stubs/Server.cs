// Stand-in for the outside ERP application server, run in-process: the session, the Positive Pay
// service contract, its data set and proxy, the service host, the data store and the server logic.
// The server keeps its data in the folder that the session names.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Epicor.Hosting;
using Epicor.ServiceModel.Channels;
using Erp.Contracts;
using Erp.Proc;
using Ice.Common;
using Ice.Core;
using Ice.Data;

namespace Ice.Core
{
	/// <summary>A signed-in user of a company, and the folder the server stand-in keeps its data in.</summary>
	public class Session
	{
		/// <summary>
		/// No sign-in happens here: the ids are kept as given and no password or server address is
		/// checked, whereas the platform's session signs in to an application server before it can
		/// be used.
		/// </summary>
		public Session(string userID, string companyID, string serverFolder)
		{
			UserID = userID;
			CompanyID = companyID;
			ServerFolder = Path.GetFullPath(serverFolder);
		}

		public string UserID { get; }
		public string CompanyID { get; }
		public string ServerFolder { get; }
	}
}

namespace Ice.Common
{
	/// <summary>The server's refusal of a call.</summary>
	public class BusinessObjectException : Exception
	{
		public BusinessObjectException(string message) : base(message) { }
	}
}

namespace Erp.Contracts
{
	public interface PositivePaySvcContract
	{
		PositivePayDataSet GetNewParameters();
		PositivePayDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
		string GetTokenList(string tokenDataType);
		void GetTokenValue(string value, out string outDeCode);
		void RunDirect(PositivePayDataSet ds);
		void SubmitToAgent(PositivePayDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName);
		void SaveDefaults(PositivePayDataSet ds);
		void GetDefaults(PositivePayDataSet ds);
		void RemoveDefaults(string paramSetID);
		void SaveProcessTask(string processName, PositivePayDataSet ds);
		void GetParamTaskDef(PositivePayDataSet ds);
	}

	public class PositivePayDataSet : DataSet
	{
		public PositivePayDataSet()
		{
			DataSetName = "PositivePayDataSet";
			Tables.Add(new PositivePayParamDataTable());
		}

		public PositivePayParamDataTable PositivePayParam { get { return (PositivePayParamDataTable)Tables["PositivePayParam"]; } }
	}

	public class PositivePayParamDataTable : DataTable
	{
		public PositivePayParamDataTable() : base("PositivePayParam")
		{
			Add(typeof(string), "BankAcctID", "BankAcctDesc", "EFTHeadName", "PositivePayBatchID", "PositivePayRemoteID",
				"BeginDateToken", "EndDateToken", "OutputFileName", "OutputFileNameDisplay", "AgentID", "Company", "SystemCode", "ProcessID");
			Add(typeof(int), "EFTHeadUID", "FromCheckNum", "ToCheckNum", "AgentSchedNum", "AgentTaskNum", "ProcessTaskNum");
			Add(typeof(DateTime), "BeginDate", "EndDate");
			Add(typeof(bool), "RecurringTask");
		}

		public int Count { get { return Rows.Count; } }

		void Add(Type type, params string[] names)
		{
			foreach (string name in names)
				Columns.Add(name, type);
		}
	}
}

namespace Epicor.ServiceModel.Channels
{
	/// <summary>A client proxy's base: it opens the service that the host serves at UriPath.</summary>
	public abstract class ImplBase<TContract> where TContract : class
	{
		protected ImplBase(Session session, string uriPath)
		{
			Service = (TContract)ServiceHost.Open(session, uriPath);
		}

		public static string UriPath { get { return "Erp/BO/" + typeof(TContract).Name.Replace("Contract", "") + ".svc"; } }

		protected TContract Service { get; }
	}
}

namespace Epicor.Hosting
{
	/// <summary>The in-process service host: the service of a URI path, on the session's server data.</summary>
	public static class ServiceHost
	{
		public static object Open(Session session, string uriPath)
		{
			// Only the Positive Pay path is served and any other path throws, whereas the
			// platform's host serves each of its business objects.
			if (uriPath == ImplBase<PositivePaySvcContract>.UriPath)
				return new PositivePaySvc(session, new DataStore(session.ServerFolder));
			throw new InvalidOperationException("No service is hosted at " + uriPath);
		}
	}
}

namespace Erp.Proxy.Proc
{
	/// <summary>
	/// The client proxy. As over the wire, the server works on a copy of the caller's data set, and
	/// its answer then takes the place of the caller's rows.
	/// </summary>
	public class PositivePayImpl : ImplBase<PositivePaySvcContract>
	{
		public PositivePayImpl(Session session, string uriPath) : base(session, uriPath) { }

		public PositivePayDataSet GetNewParameters() { return Copy(Service.GetNewParameters()); }
		public PositivePayDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum) { return Copy(Service.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum)); }
		public string GetTokenList(string tokenDataType) { return Service.GetTokenList(tokenDataType); }
		public void GetTokenValue(string value, out string outDeCode) { Service.GetTokenValue(value, out outDeCode); }
		public void RunDirect(PositivePayDataSet ds) { Call(ds, copy => Service.RunDirect(copy)); }
		public void SubmitToAgent(PositivePayDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName) { Call(ds, copy => Service.SubmitToAgent(copy, agentID, agentSchedNum, agentTaskNum, processName)); }
		public void SaveDefaults(PositivePayDataSet ds) { Call(ds, copy => Service.SaveDefaults(copy)); }
		public void GetDefaults(PositivePayDataSet ds) { Call(ds, copy => Service.GetDefaults(copy)); }
		public void RemoveDefaults(string paramSetID) { Service.RemoveDefaults(paramSetID); }
		public void SaveProcessTask(string processName, PositivePayDataSet ds) { Call(ds, copy => Service.SaveProcessTask(processName, copy)); }
		public void GetParamTaskDef(PositivePayDataSet ds) { Call(ds, copy => Service.GetParamTaskDef(copy)); }

		static PositivePayDataSet Copy(PositivePayDataSet ds)
		{
			PositivePayDataSet copy = new PositivePayDataSet();
			copy.Merge(ds);
			return copy;
		}

		static void Call(PositivePayDataSet ds, Action<PositivePayDataSet> call)
		{
			PositivePayDataSet copy = Copy(ds);
			call(copy);
			ds.Clear();
			ds.Merge(copy);
		}
	}
}

namespace Ice.Data
{
	/// <summary>
	/// The server's data: the seed tables shipped beside this assembly (data/*.csv, read only) and
	/// what the server saves, as XML files in its folder, so that a later start sees them.
	/// </summary>
	public class DataStore
	{
		public DataStore(string folder)
		{
			Folder = folder;
			Directory.CreateDirectory(ExportFolder);
		}

		public string Folder { get; }
		public string ExportFolder { get { return Path.Combine(Folder, "Export"); } }

		/// <summary>A seed table; its CSV header names each column, with ":Type" where it is no string.</summary>
		public DataTable Seed(string name)
		{
			string[] lines = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(DataStore).Assembly.Location), "data", name + ".csv"));
			DataTable table = new DataTable(name) { Locale = CultureInfo.InvariantCulture };
			foreach (string[] header in lines[0].Split(',').Select(h => h.Split(':')))
				table.Columns.Add(header[0], header.Length > 1 ? Type.GetType("System." + header[1], true) : typeof(string));
			foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
				table.Rows.Add(line.Split(','));
			return table;
		}

		public PositivePayDataSet Load(string name)
		{
			PositivePayDataSet ds = new PositivePayDataSet();
			if (File.Exists(FileOf(name)))
				ds.ReadXml(FileOf(name));
			return ds;
		}

		public void Save(string name, PositivePayDataSet ds) { ds.WriteXml(FileOf(name)); }
		public void Delete(string name) { File.Delete(FileOf(name)); }

		string FileOf(string name) { return Path.Combine(Folder, name + ".xml"); }
	}
}

namespace Erp.Proc
{
	/// <summary>The server logic of the Positive Pay process. Each action writes one line to standard output.</summary>
	public class PositivePaySvc : PositivePaySvcContract
	{
		const string AgentTasks = "AgentTasks";
		const string ProcessTasks = "ProcessTasks";

		static readonly Tuple<string, Func<DateTime, DateTime>>[] DateTokens =
		{
			Tuple.Create<string, Func<DateTime, DateTime>>("Today", d => d),
			Tuple.Create<string, Func<DateTime, DateTime>>("Yesterday", d => d.AddDays(-1)),
			Tuple.Create<string, Func<DateTime, DateTime>>("Tomorrow", d => d.AddDays(1)),
			Tuple.Create<string, Func<DateTime, DateTime>>("FirstDayOfMonth", d => d.AddDays(1 - d.Day)),
			Tuple.Create<string, Func<DateTime, DateTime>>("LastDayOfMonth", d => d.AddDays(1 - d.Day).AddMonths(1).AddDays(-1)),
			Tuple.Create<string, Func<DateTime, DateTime>>("FirstDayOfYear", d => new DateTime(d.Year, 1, 1)),
			Tuple.Create<string, Func<DateTime, DateTime>>("LastDayOfYear", d => new DateTime(d.Year, 12, 31)),
		};

		readonly Session session;
		readonly DataStore store;

		public PositivePaySvc(Session session, DataStore store)
		{
			this.session = session;
			this.store = store;
		}

		string DefaultsName { get { return "Defaults." + session.UserID; } }

		public PositivePayDataSet GetNewParameters()
		{
			PositivePayDataSet ds = new PositivePayDataSet();
			DataRow row = ds.PositivePayParam.NewRow();
			foreach (DataColumn column in ds.PositivePayParam.Columns)
				if (column.DataType != typeof(DateTime))
					row[column] = Convert.ChangeType(column.DataType == typeof(string) ? (object)"" : 0, column.DataType);
			// Dates and check numbers stay open until the user sets them.
			row["FromCheckNum"] = DBNull.Value;
			row["ToCheckNum"] = DBNull.Value;
			row["AgentID"] = store.Seed("AgentSched").Rows[0]["AgentID"];
			row["Company"] = session.CompanyID;
			ds.PositivePayParam.Rows.Add(row);
			Log("GetNewParameters", "new parameters for user {0}", session.UserID);
			return ds;
		}

		public string GetTokenList(string tokenDataType)
		{
			string list = tokenDataType != "date" ? "" : string.Join("~", DateTokens.Select(t => t.Item1 + "`" + Regex.Replace(t.Item1, "\\B([A-Z])", " $1")));
			Log("GetTokenList", "{0} tokens of type {1}", list.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries).Length, tokenDataType);
			return list;
		}

		public void GetTokenValue(string value, out string outDeCode)
		{
			Tuple<string, Func<DateTime, DateTime>> token = DateTokens.FirstOrDefault(t => t.Item1 == value);
			outDeCode = token == null ? "" : token.Item2(DateTime.Today).ToString("yyyy-MM-dd");
			Log("GetTokenValue", "{0} is {1}", value, outDeCode);
		}

		public void RunDirect(PositivePayDataSet ds)
		{
			DataRow param = ds.PositivePayParam.Rows[0];
			string bankAcctID = param["BankAcctID"] as string;
			string file = param["OutputFileName"] as string;
			if (string.IsNullOrEmpty(bankAcctID)) throw new BusinessObjectException("A bank account is required.");
			if (string.IsNullOrEmpty(file)) throw new BusinessObjectException("An output file is required.");

			string[] checks = store.Seed("Check").Rows.Cast<DataRow>()
				.Where(c => SameKey((string)c["BankAcctID"], bankAcctID)
					&& InRange(c["CheckDate"], param["BeginDate"], param["EndDate"])
					&& InRange(c["CheckNum"], param["FromCheckNum"], param["ToCheckNum"]))
				.OrderBy(c => (int)c["CheckNum"])
				.Select(c => string.Format(CultureInfo.InvariantCulture, "D,{0},{1:yyyy-MM-dd},{2:0.00},{3}", c["CheckNum"], c["CheckDate"], c["Amount"], c["Payee"]))
				.ToArray();
			File.WriteAllLines(file, new[] { "H," + param["PositivePayBatchID"] + "," + param["PositivePayRemoteID"] }.Concat(checks));
			Log("RunDirect", "wrote {0} checks of bank account {1} to {2}", checks.Length, bankAcctID, file);
		}

		public void SubmitToAgent(PositivePayDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName)
		{
			PositivePayDataSet tasks = store.Load(AgentTasks);
			DataRow old = FindAgentTask(tasks, agentID, agentSchedNum, agentTaskNum);
			if (old != null)
				tasks.PositivePayParam.Rows.Remove(old);
			else
				agentTaskNum = tasks.PositivePayParam.Rows.Cast<DataRow>().Select(r => (int)r["AgentTaskNum"]).DefaultIfEmpty().Max() + 1;
			DataRow task = tasks.PositivePayParam.Rows.Add(ds.PositivePayParam.Rows[0].ItemArray);
			task["AgentID"] = agentID;
			task["AgentSchedNum"] = agentSchedNum;
			task["AgentTaskNum"] = agentTaskNum;
			store.Save(AgentTasks, tasks);
			Log("SubmitToAgent", "stored {0} for agent {1} schedule {2} task {3}", processName, agentID, agentSchedNum, agentTaskNum);
		}

		public PositivePayDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			DataRow task = FindAgentTask(store.Load(AgentTasks), agentID, agentSchedNum, agentTaskNum);
			if (task == null)
				throw new BusinessObjectException(string.Format("Agent {0} has no task {1} on schedule {2}.", agentID, agentTaskNum, agentSchedNum));
			Log("GetParamsFromAgent", "agent {0} schedule {1} task {2}", agentID, agentSchedNum, agentTaskNum);
			return With(task);
		}

		/// <summary>Defaults hold the parameters, not the agent or process task they were saved from.</summary>
		public void SaveDefaults(PositivePayDataSet ds)
		{
			PositivePayDataSet defaults = new PositivePayDataSet();
			defaults.Merge(ds);
			foreach (DataRow row in defaults.PositivePayParam.Rows)
			{
				row["AgentTaskNum"] = 0;
				row["ProcessID"] = "";
				row["ProcessTaskNum"] = 0;
			}
			store.Save(DefaultsName, defaults);
			Log("SaveDefaults", "saved the defaults of user {0}", session.UserID);
		}

		public void GetDefaults(PositivePayDataSet ds)
		{
			PositivePayDataSet defaults = store.Load(DefaultsName);
			if (defaults.PositivePayParam.Count > 0)
			{
				ds.Clear();
				ds.Merge(defaults);
			}
			Log("GetDefaults", "{0} defaults for user {1}", defaults.PositivePayParam.Count > 0 ? "loaded the" : "no", session.UserID);
		}

		/// <summary>Each user has one default set here, which paramSetID "" names.</summary>
		public void RemoveDefaults(string paramSetID)
		{
			store.Delete(DefaultsName);
			Log("RemoveDefaults", "removed the defaults of user {0}", session.UserID);
		}

		public void SaveProcessTask(string processName, PositivePayDataSet ds)
		{
			PositivePayDataSet tasks = store.Load(ProcessTasks);
			DataRow[] rows = tasks.PositivePayParam.Rows.Cast<DataRow>().ToArray();
			DataRow param = ds.PositivePayParam.Rows[0];
			string processID = param["ProcessID"] as string;
			if (string.IsNullOrEmpty(processID))
				processID = string.Format("P{0:D4}", rows.Select(r => r["ProcessID"]).Distinct().Count() + 1);
			int taskNum = rows.Where(r => (string)r["ProcessID"] == processID).Select(r => (int)r["ProcessTaskNum"]).DefaultIfEmpty().Max() + 1;
			DataRow task = tasks.PositivePayParam.Rows.Add(param.ItemArray);
			task["Company"] = session.CompanyID;
			task["ProcessID"] = processID;
			task["ProcessTaskNum"] = taskNum;
			store.Save(ProcessTasks, tasks);
			Log("SaveProcessTask", "stored {0} as process {1} task {2} of company {3}", processName, processID, taskNum, session.CompanyID);
		}

		public void GetParamTaskDef(PositivePayDataSet ds)
		{
			object[] keys = { ds.PositivePayParam.Rows[0]["Company"], ds.PositivePayParam.Rows[0]["ProcessID"], ds.PositivePayParam.Rows[0]["ProcessTaskNum"] };
			DataRow task = store.Load(ProcessTasks).PositivePayParam.Rows.Cast<DataRow>().FirstOrDefault(r =>
				Equals(r["Company"], keys[0]) && Equals(r["ProcessID"], keys[1]) && Equals(r["ProcessTaskNum"], keys[2]));
			if (task == null)
				throw new BusinessObjectException(string.Format("Process {0} of company {1} has no task {2}.", keys[1], keys[0], keys[2]));
			ds.Clear();
			ds.Merge(With(task));
			Log("GetParamTaskDef", "process {1} task {2} of company {0}", keys);
		}

		static DataRow FindAgentTask(PositivePayDataSet tasks, string agentID, long agentSchedNum, int agentTaskNum)
		{
			return tasks.PositivePayParam.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["AgentID"] == agentID
				&& (int)r["AgentSchedNum"] == agentSchedNum && (int)r["AgentTaskNum"] == agentTaskNum);
		}

		static PositivePayDataSet With(DataRow row)
		{
			PositivePayDataSet ds = new PositivePayDataSet();
			ds.PositivePayParam.ImportRow(row);
			return ds;
		}

		/// <summary>Keys compare as a SQL server's default collation compares them: case and trailing blanks aside.</summary>
		static bool SameKey(string a, string b) { return string.Equals(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase); }

		/// <summary>An open end (null) lets every value through.</summary>
		static bool InRange(object value, object from, object to)
		{
			return (from == DBNull.Value || Comparer.Default.Compare(value, from) >= 0)
				&& (to == DBNull.Value || Comparer.Default.Compare(value, to) <= 0);
		}

		static void Log(string action, string format, params object[] args)
		{
			Console.WriteLine("PositivePay." + action + ": " + string.Format(CultureInfo.InvariantCulture, format, args));
		}
	}
}
