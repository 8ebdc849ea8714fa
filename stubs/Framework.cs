// Stand-in for the outside ERP client framework (Ice.Lib.Framework and its neighbours): the launch,
// the transactions, the data view that binds controls and applies row rules, the base form and panels,
// messages and strings, launch options and the report toolbar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.ExtendedProps;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
	public interface ILaunch
	{
		Session Session { get; }
	}

	/// <summary>What the client starts: it builds the transaction and form, then runs the form.</summary>
	public abstract class EpiBaseLaunch : ILaunch
	{
		protected EpiTransaction lTrans;
		protected EpiBaseForm lForm;

		public Session Session { get; private set; }

		protected abstract void InitializeLaunch();

		/// <summary>Runs the screen as the main window of the signed-in session, with the client's launch options.</summary>
		public void Run(Session session, object launchFormOpts)
		{
			Session = session;
			InitializeLaunch();
			lForm.LaunchFormOpts = launchFormOpts;
			Application.Run(lForm);
		}
	}

	public enum TransactionEvent { NONE, CLOSING }

	public class EpiTransaction : ILaunch
	{
		readonly ILaunch launch;
		readonly Stack<string> statusTexts = new Stack<string>();
		internal readonly Dictionary<string, EpiDataView> Views = new Dictionary<string, EpiDataView>();

		public EpiTransaction(object sender)
		{
			launch = sender as ILaunch;
			Name = GetType().FullName;
		}

		public Session Session { get { return launch == null ? null : launch.Session; } }
		public Session CoreSession { get { return Session; } }
		public EpiBaseForm EpiBaseForm { get; set; }
		public string Name { get; set; }
		public UltraStatusPanel StatusPanel { get; set; }
		public TransactionEvent CurrentEvent { get; private set; }

		public void SetCurrentEvent(TransactionEvent transactionEvent) { CurrentEvent = transactionEvent; }

		public virtual void TransactionLoad() { }

		/// <summary>Where customizations would run before the load; this client loads none.</summary>
		public void PreTransactionLoad(object sender) { }

		public void loadEpiDataView(EpiDataView view, string name, DataTable table, bool dataViewOnly)
		{
			view.dataView = new DataView(table);
			Views[name] = view;
		}

		public void TranBeginEdit()
		{
			foreach (EpiDataView view in Views.Values.Where(v => v.HasRow))
				view.dataView[view.Row].BeginEdit();
		}

		public void TranEndEdit(DataRowView row) { row.EndEdit(); }

		public void PushStatusText(string text, bool hourGlass)
		{
			if (StatusPanel == null) return;
			statusTexts.Push(StatusPanel.Text);
			StatusPanel.Text = text;
			if (hourGlass) Cursor.Current = Cursors.WaitCursor;
			StatusPanel.GetCurrentParent()?.Refresh();
		}

		public void PopStatus()
		{
			if (StatusPanel == null || statusTexts.Count == 0) return;
			StatusPanel.Text = statusTexts.Pop();
			Cursor.Current = Cursors.Default;
		}

		public IDisposable PushDisposableStatusText(string text, bool hourGlass)
		{
			PushStatusText(text, hourGlass);
			return new StatusText(this);
		}

		/// <summary>The form calls this when a bound EpiButton is clicked.</summary>
		protected internal virtual void OnButtonClick(string EpiBinding) { }

		public virtual void Dispose(bool disposing)
		{
			if (!disposing) return;
			foreach (EpiDataView view in Views.Values)
				view.Release();
			Views.Clear();
		}

		sealed class StatusText : IDisposable
		{
			readonly EpiTransaction trans;
			public StatusText(EpiTransaction trans) { this.trans = trans; }
			public void Dispose() { trans.PopStatus(); }
		}
	}

	/// <summary>A process screen's transaction: each call runs through the screen's adapter members.</summary>
	public abstract class EpiProcedureTrans : EpiTransaction
	{
		protected EpiProcedureTrans(object sender) : base(sender) { }

		public EpiDataView ReportParmsView { get; set; } = new EpiDataView();

		/// <summary>The server's agent schedules: AgentSchedNum 0 runs now.</summary>
		public DataTable Schedules
		{
			get { bool found; return SearchFunctions.listLookup(this, "AgentSchedAdapter", out found, false, "", false).Tables[0]; }
		}

		DataRowView ParamRow { get { return ReportParmsView.dataView[ReportParmsView.Row]; } }

		public bool GetNewParameters() { return Call(adapterGetNewParameters); }
		public string GetTokenList(string tokenDataType) { string list = ""; Call(() => list = adapterGetTokenList(tokenDataType)); return list; }
		public bool SaveDefaults() { return Call(adapterSaveDefaults); }
		public bool GetDefaults() { return Call(adapterGetDefaults); }
		public bool RemoveDefaults(string paramSetID) { return Call(() => adapterRemoveDefaults(paramSetID)); }
		public bool SaveProcessTask() { return Call(adapterSaveProcessTask); }
		public bool Delete() { return Call(adapterClearDataSets); }
		public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum) { return Call(() => adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum)); }

		/// <summary>Runs the process now when the schedule is 0, else hands it to the row's agent schedule.</summary>
		public bool RunDirect(string action)
		{
			return Call(() =>
			{
				DataRowView row = ParamRow;
				if (Convert.ToInt64(row["AgentSchedNum"]) == 0)
					adapterRunDirect();
				else
					adapterSubmitToAgent(Convert.ToString(row["AgentID"]), Convert.ToInt64(row["AgentSchedNum"]), Convert.ToInt32(row["AgentTaskNum"]));
			});
		}

		/// <summary>Puts the task's keys into the parameter row, where the server reads them.</summary>
		public bool GetParamTaskDef(string processCompany, string processSystemCode, string processID, int taskNum)
		{
			return Call(() =>
			{
				DataRowView row = ParamRow;
				row["Company"] = processCompany;
				row["SystemCode"] = processSystemCode;
				row["ProcessID"] = processID;
				row["ProcessTaskNum"] = taskNum;
				row.EndEdit();
				adapterGetParamTaskDef();
			});
		}

		protected abstract string adapterGetTokenList(string tokenDataType);
		protected abstract void adapterRunDirect();
		protected abstract void adapterSubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum);
		protected abstract void adapterGetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum);
		protected abstract void adapterClearDataSets();
		protected abstract bool adapterGetDefaults();
		protected abstract bool adapterSaveDefaults();
		protected abstract bool adapterRemoveDefaults(string paramSetID);
		protected abstract bool adapterGetNewParameters();
		protected abstract void adapterGetParamTaskDef();
		protected abstract void adapterSaveProcessTask();

		static bool Call(Action call) { return Call(() => { call(); return true; }); }

		static bool Call(Func<bool> call)
		{
			try
			{
				return call();
			}
			catch (Exception e)
			{
				ExceptionBox.Show(e);
				return false;
			}
		}
	}

	public abstract class EpiProcessTrans : EpiProcedureTrans
	{
		protected EpiProcessTrans(object sender) : base(sender) { }
	}

	/// <summary>A control that shows and edits the column its EpiBinding ("View.Column") names.</summary>
	public interface IEpiBinding
	{
		string EpiBinding { get; }
		void ShowValue(object value);
	}

	public class EpiNotifyArgs : EventArgs
	{
		public EpiNotifyArgs(object sender, int row, string column)
		{
			Sender = sender;
			Row = row;
			Column = column;
		}

		public object Sender { get; }
		public int Row { get; }
		public string Column { get; }
	}

	/// <summary>
	/// A view of a table whose bound controls always show its current row: disabled with no row,
	/// grayed by a holding row rule, read-only where the column's ReadOnly extended property is set.
	/// </summary>
	public class EpiDataView
	{
		static readonly Dictionary<Control, EpiDataView> boundViews = new Dictionary<Control, EpiDataView>();
		readonly List<Control> controls = new List<Control>();
		readonly List<RowRule> rules = new List<RowRule>();
		DataView view;

		public DataView dataView
		{
			get { return view; }
			set
			{
				Release();
				view = value;
				view.ListChanged += OnListChanged;
				view.Table.ColumnChanged += OnColumnChanged;
			}
		}

		public int Row { get { return view != null && view.Count > 0 ? 0 : -1; } }
		public string Column { get; private set; }
		public bool HasRow { get { return Row >= 0; } }

		public void Notify(EpiNotifyArgs args) { Refresh(); }

		public void AddRowRule(RowRule rule)
		{
			rules.Add(rule);
			Refresh();
		}

		internal void Bind(Control control)
		{
			controls.Add(control);
			boundViews[control] = this;
			Refresh();
		}

		internal void Release()
		{
			if (view == null) return;
			view.ListChanged -= OnListChanged;
			view.Table.ColumnChanged -= OnColumnChanged;
			foreach (Control control in controls)
				boundViews.Remove(control);
			controls.Clear();
		}

		/// <summary>A bound control's edit: the value goes into the current row, and a refused one is shown no more.</summary>
		internal static void Commit(Control control, object value)
		{
			EpiDataView owner;
			if (boundViews.TryGetValue(control, out owner))
				owner.Write(ColumnOf((IEpiBinding)control), value);
		}

		static string ColumnOf(IEpiBinding control) { return control.EpiBinding.Substring(control.EpiBinding.IndexOf('.') + 1); }

		void Write(string columnName, object value)
		{
			DataColumn column = view.Table.Columns[columnName];
			try
			{
				if (HasRow && column != null)
				{
					if (value is string && column.DataType != typeof(string) && ((string)value).Trim().Length == 0)
						value = DBNull.Value;
					else if (value != null && value != DBNull.Value && value.GetType() != column.DataType)
						value = Convert.ChangeType(value, column.DataType);
					if (!Equals(view[Row][columnName], value ?? DBNull.Value))
						view[Row][columnName] = value ?? DBNull.Value;
				}
			}
			catch (UIException)
			{
			}
			catch (Exception e)
			{
				ExceptionBox.Show(e);
			}
			Refresh();
		}

		void OnListChanged(object sender, System.ComponentModel.ListChangedEventArgs e) { Refresh(); }
		void OnColumnChanged(object sender, DataColumnChangeEventArgs e) { Column = e.Column.ColumnName; }

		void Refresh()
		{
			DataRowView row = HasRow ? view[Row] : null;
			foreach (Control control in controls)
			{
				IEpiBinding bound = (IEpiBinding)control;
				DataColumn column = view.Table.Columns[ColumnOf(bound)];
				if (column != null)
					bound.ShowValue(row == null ? DBNull.Value : row[column.ColumnName]);
				bool readOnly = column != null && true.Equals(column.ExtendedProperties["ReadOnly"]);
				EpiTextBox text = control as EpiTextBox;
				if (text != null)
					text.ReadOnly = text.IsEpiReadOnly || readOnly;
				control.Enabled = row != null && !rules.Any(r => r.Grays(bound.EpiBinding, row)) && (text != null || !readOnly);
			}
		}
	}

	/// <summary>Thrown while a column changes to refuse the value; the control then shows the row's value again.</summary>
	public class UIException : Exception
	{
		public UIException() { }
	}

	public static class EpiString
	{
		/// <summary>A text from the calling assembly's string table (its Strings resource).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string key)
		{
			Assembly caller = Assembly.GetCallingAssembly();
			return new ResourceManager(caller.GetName().Name + ".Strings", caller).GetString(key) ?? key;
		}
	}

	public static class EpiMessageBox
	{
		public static DialogResult Show(string text) { return MessageBox.Show(text); }
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
	}

	public static class ExceptionBox
	{
		/// <summary>Shows the error; a UIException says that its refusal has been shown already, so it shows nothing.</summary>
		public static void Show(Exception e)
		{
			if (!(e is UIException))
				MessageBox.Show(e.Message, e.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	public static class WCFServiceSupport
	{
		public static T CreateImpl<T>(Session session, string uriPath) { return (T)Activator.CreateInstance(typeof(T), session, uriPath); }
	}

	/// <summary>Arguments of the browser client, which this client does not run.</summary>
	public class Win2WebArgs { }

	public static class FormFunctions
	{
		/// <summary>
		/// Fills a token combo from a token list ("Token`Description~..."). fillTable writes the list
		/// into the table anew; each combo gets a view of its own, so each keeps its own selection.
		/// </summary>
		public static void ComboFillDescrp(string tokenList, DataTable table, ComboBox combo, bool fillTable)
		{
			if (fillTable)
			{
				table.Reset();
				table.Columns.Add("Token");
				table.Columns.Add("Description");
				foreach (string token in tokenList.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
					table.Rows.Add(token.Split('`'));
			}
			combo.DisplayMember = "Description";
			combo.ValueMember = "Token";
			combo.DataSource = new DataView(table);
		}
	}

	public static class SearchFunctions
	{
		/// <summary>
		/// The rows of the server's list for an adapter name (BankAcctAdapter: the BankAcct list)
		/// that meet the where clause. With showSearch the user picks one row of them in a search
		/// dialog, and found is false on cancel; else found says whether any row met the clause.
		/// </summary>
		public static DataSet listLookup(object sender, string adapterName, out bool found, bool showSearch, string whereClause, bool multiSelect)
		{
			Session session = ((ILaunch)sender).Session;
			DataTable list = new Ice.Data.DataStore(session.ServerFolder).Seed(adapterName.Replace("Adapter", ""));
			DataTable result = list.Clone();
			foreach (DataRow row in list.Select(whereClause))
				result.ImportRow(row);
			if (showSearch)
			{
				using (SearchForm search = new SearchForm(result))
				{
					found = search.ShowDialog() == DialogResult.OK && search.Picked != null;
					result = found ? search.Picked : result.Clone();
				}
			}
			else
				found = result.Rows.Count > 0;
			DataSet ds = new DataSet();
			ds.Tables.Add(result);
			return ds;
		}
	}

	/// <summary>The search dialog: lists the rows and returns the picked one.</summary>
	public class SearchForm : Form
	{
		readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
		readonly DataTable rows;

		public SearchForm(DataTable rows)
		{
			this.rows = rows;
			Text = "Search";
			Size = new System.Drawing.Size(560, 320);
			StartPosition = FormStartPosition.CenterParent;
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
			grid.DataSource = rows;
			grid.CellDoubleClick += (s, e) => ok.PerformClick();
			Controls.AddRange(new Control[] { grid, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public DataTable Picked
		{
			get
			{
				DataGridViewRow current = grid.CurrentRow;
				if (current == null) return null;
				DataTable picked = rows.Clone();
				picked.ImportRow(((DataRowView)current.DataBoundItem).Row);
				return picked;
			}
		}
	}

	/// <summary>
	/// The base of every screen. On load: the transaction loads, every control whose EpiBinding
	/// names a loaded view is bound to it, then SetDisplay and OnFormLoaded run.
	/// </summary>
	public class EpiBaseForm : Form
	{
		readonly EpiTransaction trans;

		public EpiBaseForm() { }

		public EpiBaseForm(EpiTransaction trans)
		{
			this.trans = trans;
			trans.EpiBaseForm = this;
		}

		public string EpiGuid { get; set; }
		public object LaunchFormOpts { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			if (trans != null)
			{
				trans.TransactionLoad();
				Bind(this);
			}
			base.OnLoad(e);
			SetDisplay();
			OnFormLoaded();
		}

		void Bind(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				IEpiBinding bound = control as IEpiBinding;
				EpiDataView view;
				if (bound != null && !string.IsNullOrEmpty(bound.EpiBinding) && trans.Views.TryGetValue(bound.EpiBinding.Split('.')[0], out view))
				{
					EpiButton button = control as EpiButton;
					if (button != null)
						button.Click += (s, e) => trans.OnButtonClick(button.EpiBinding);
					EpiUltraCombo combo = control as EpiUltraCombo;
					if (combo != null)
						combo.OnBound(trans);
					view.Bind(control);
				}
				Bind(control);
			}
		}

		protected virtual void SetDisplay() { }
		protected virtual void OnFormLoaded() { }
		protected virtual void OnClickDelete() { }
		protected virtual void OnClickClear() { }

		/// <summary>Exit closes the form; Cut, Copy and Paste act on the field being edited.</summary>
		protected virtual void OnClickMiscTool(string ToolKey)
		{
			TextBoxBase field = ActiveField as TextBoxBase;
			if (ToolKey == "ExitTool") Close();
			if (field == null) return;
			if (ToolKey == "CopyTool") field.Copy();
			// As Ctrl+X and Ctrl+V there, they leave a read-only field as it is.
			if (ToolKey == "CutTool" && !field.ReadOnly) field.Cut();
			if (ToolKey == "PasteTool" && !field.ReadOnly) field.Paste();
		}

		/// <summary>The field being edited: the innermost active control.</summary>
		Control ActiveField
		{
			get
			{
				Control active = ActiveControl;
				while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
					active = ((ContainerControl)active).ActiveControl;
				return active;
			}
		}

		/// <summary>
		/// Takes the form's toolbars: their tool clicks come to this form, once the field being edited
		/// is committed as leaving it commits it (its Validated handlers run; Mono has no ContainerControl.Validate).
		/// </summary>
		public void SetupToolbarImages(UltraToolbarsManager manager)
		{
			manager.ToolClick += (s, e) =>
			{
				Control field = ActiveField;
				if (field != null)
					typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { EventArgs.Empty });
				if (e.Tool.Key == "ClearTool") OnClickClear();
				else if (e.Tool.Key == "DeleteTool") OnClickDelete();
				else OnClickMiscTool(e.Tool.Key);
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && trans != null)
				trans.Dispose(true);
			base.Dispose(disposing);
		}
	}

	public class EpiBasePanel : UserControl
	{
		public string EpiGuid { get; set; }
		public UltraDockManager TabDockManager { get; set; }
	}

	public class EpiDockManagerPanel : EpiBasePanel
	{
		protected UltraDockManager baseDockManager = new UltraDockManager();
		public string EpiSelectedSheet { get; set; }
	}
}

namespace Ice.Lib.ExtendedProps
{
	public enum RuleCondition { Equals, GreaterThan }
	public enum SettingStyle { Grayed }

	public class RuleAction
	{
		RuleAction(string binding, SettingStyle style)
		{
			Binding = binding;
			Style = style;
		}

		public string Binding { get; }
		public SettingStyle Style { get; }

		public static RuleAction AddControlSettings(Ice.Lib.Framework.EpiTransaction trans, string binding, SettingStyle style) { return new RuleAction(binding, style); }
	}

	/// <summary>While its column meets the condition, its actions apply to the controls they name.</summary>
	public class RowRule
	{
		readonly string column;
		readonly RuleCondition condition;
		readonly object value;
		readonly List<RuleAction> actions = new List<RuleAction>();

		public RowRule(string column, RuleCondition condition, object value)
		{
			this.column = column;
			this.condition = condition;
			this.value = value;
		}

		public void AddAction(RuleAction action) { actions.Add(action); }

		internal bool Grays(string binding, DataRowView row)
		{
			return actions.Any(a => a.Binding == binding && a.Style == SettingStyle.Grayed) && Holds(row[column]);
		}

		bool Holds(object current)
		{
			if (current == DBNull.Value) return false;
			int comparison = Comparer.Default.Compare(Convert.ChangeType(current, value.GetType()), value);
			return condition == RuleCondition.Equals ? comparison == 0 : comparison > 0;
		}
	}
}

namespace Ice.Lib.Report
{
	public static class EpiReportFunctions
	{
		/// <summary>Adds a process screen's tools: defaults and process task in Actions, Clear and Delete in Edit.</summary>
		public static void AdjustReportToolBar(UltraToolbarsManager manager)
		{
			AddTools(manager, "ActionsMenu", "DefSaveTool", "Save Defaults", "DefGetTool", "Get Defaults", "DefRemoveTool", "Remove Defaults", "ProcessTool", "Save Process Task");
			AddTools(manager, "EditMenu", "ClearTool", "C&lear", "DeleteTool", null);
		}

		static void AddTools(UltraToolbarsManager manager, string menuKey, params string[] keysAndCaptions)
		{
			PopupMenuTool menu = (PopupMenuTool)manager.Tools[menuKey];
			for (int i = 0; i < keysAndCaptions.Length; i += 2)
			{
				string key = keysAndCaptions[i];
				if (!manager.Tools.Exists(key))
				{
					ButtonTool tool = new ButtonTool(key);
					tool.SharedProps.Caption = keysAndCaptions[i + 1];
					manager.Tools.Add(tool);
				}
				menu.Tools.Add(new ButtonTool(key));
			}
		}
	}
}

namespace Ice.UI.FormFunctions
{
	/// <summary>Launch options of a scheduled agent task.</summary>
	public class ReportArgs
	{
		public ReportArgs(string agentID, long angetSchedNum, int agentTaskNum)
		{
			this.agentID = agentID;
			this.angetSchedNum = angetSchedNum;
			this.agentTaskNum = agentTaskNum;
		}

		public string agentID;
		public long angetSchedNum;
		public int agentTaskNum;
	}

	/// <summary>Launch options of a saved process task.</summary>
	public class ProcessArgs
	{
		public ProcessArgs(string processCompany, string processSystemCode, string processID, int taskNum)
		{
			this.processCompany = processCompany;
			this.processSystemCode = processSystemCode;
			this.processID = processID;
			this.taskNum = taskNum;
		}

		public string processCompany;
		public string processSystemCode;
		public string processID;
		public int taskNum;
	}
}
