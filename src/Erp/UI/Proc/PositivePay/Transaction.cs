/*
 * Drives the check-export process screen. It binds the adapter's PositivePayParam row to the
 * ProcParam view, checks edits to that row as they happen, and passes run, schedule and default
 * actions to the adapter. TransactionLoad must run first because it creates the adapter and file
 * helper, binds the view, connects, hooks the column events and fetches new parameters, in that
 * order. ColumnChanging fills dependent columns through lookups and rejects bad values by throwing
 * UIException. ColumnChanged turns RecurringTask off when the schedule is cleared. Date tokens
 * become dates only when a BeginDateTokenChanged subscriber agrees.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Erp.Adapters;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.ExtendedProps;
using Ice.UI.FormFunctions;
using Erp.UI.Lib;

namespace Erp.UI.Proc.PositivePay
{
	public class Transaction : EpiProcessTrans, IEpiProcTransactionExport, IEpiTranBehavior
	{
		/// <summary>
		/// The argument is true for the begin-date token and false for the end-date token. The bool
		/// returned decides whether ColumnChanging turns the token into a date.
		/// </summary>
		public delegate bool BeginDateTokenChangedHandler(bool beginDate);
		public event BeginDateTokenChangedHandler BeginDateTokenChanged;

		/// <summary>
		/// With no subscriber this returns false, so token edits leave BeginDate and EndDate
		/// unchanged. With several subscribers only the last one's return value counts, as with any
		/// multicast delegate.
		/// </summary>
		protected virtual bool OnBeginDateTokenChanged(bool beginDate)
		{
			if( BeginDateTokenChanged != null )
				return BeginDateTokenChanged(beginDate);
			return false;
		}

		/// <summary>
		/// Private storage variables
		/// </summary>
		private PositivePayAdapter adapter;
		/// <summary>
		/// Created in TransactionLoad. It runs the browse dialog and maps a typed display name to
		/// the server path that is stored in OutputFileName.
		/// </summary>
		private ProcessExportFileHelper procExportFileHelper;

		/// <summary>
		/// Set true while BrowseForExportFile runs from getOutputFileName and set false again
		/// afterwards. It is internal, so other code in this assembly can read it.
		/// </summary>
		internal bool IsChangingFileName = false;

		// Constructors
		public Transaction( Object Sender ) : base(Sender) {}

		/// <summary>
		/// used to configure things that can't be configured graphically
		/// </summary>
		public override void TransactionLoad()
		{
			// The adapter must exist before the view is bound, because loadEpiDataView takes its
			// PositivePayParam table.
			adapter = new PositivePayAdapter(this);
			procExportFileHelper = new ProcessExportFileHelper(this);

			procExportFileHelper.FileFilter = EpiString.GetString("TXTFile") + EpiString.GetString("AllFiles");

			PreTransactionLoad(this);
			// Binds the table under the name ProcParam, the prefix used by the button bindings and
			// row rules below.
			this.loadEpiDataView(ReportParmsView, "ProcParam", adapter.ReportData.PositivePayParam, false);

			//put code after this point so that BOConnect event handler will do your work after the BO has connected
			adapter.BOConnect();
			// Dispose later detaches these same two handlers.
			this.adapter.ReportData.PositivePayParam.ColumnChanged += new DataColumnChangeEventHandler(ReportParms_ColumnChanged);
			this.adapter.ReportData.PositivePayParam.ColumnChanging += new DataColumnChangeEventHandler(ReportParms_ColumnChanging);
			this.GetNewParameters();

			// Row rules and the read-only flag need the bound view and its table, so they come
			// last.
			setupRowRules();
			setExtendedProperties();
		}

		private void setupRowRules()
		{
			// While AgentSchedNum is 0 the recurring checkbox is grayed; for example, schedule 0
			// grays it and schedule 5 enables it.
			RowRule rowRule = new RowRule("AgentSchedNum", RuleCondition.Equals, 0);
			rowRule.AddAction(RuleAction.AddControlSettings(this, "ProcParam.RecurringTask", SettingStyle.Grayed));
			this.ReportParmsView.AddRowRule(rowRule);

			// Once AgentTaskNum is above 0, the schedule field is grayed.
			rowRule = new RowRule("AgentTaskNum", RuleCondition.GreaterThan, 0);
			rowRule.AddAction(RuleAction.AddControlSettings(this, "ProcParam.AgentSchedNum", SettingStyle.Grayed));
			this.ReportParmsView.AddRowRule(rowRule);
		}

		private void setExtendedProperties()
		{
			// The description is written only by LookupBankAcct or cleared with the account.
			this.ReportParmsView.dataView.Table.Columns["BankAcctDesc"].ExtendedProperties["ReadOnly"] = true;
		}

		#region abstract
		// ********************************************
		// Abstract methods common to all Process ITrans
		// ********************************************
		protected override string adapterGetTokenList(string tokenDataType)
		{		
			return adapter.GetTokenList(tokenDataType);
		}
		protected override void adapterRunDirect()
		{
			// preSubmit comes before every path that sends the parameter row: direct run, agent
			// submit, saving defaults and saving a task.
			preSubmit();
			adapter.RunDirect();
		}
		protected override void adapterSubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum)
		{
			preSubmit();
			adapter.SubmitToAgent(agentID, angetSchedNum, agentTaskNum);
		}
		protected override void adapterGetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum)
		{
			adapter.GetParamsFromAgent(agentID, angetSchedNum, agentTaskNum);
			// Parameters are reloaded only when the agent returned a row.
			if ( ReportParmsView.dataView.Count > 0 )
			{
				this.loadParams();
			}
		}
		/// <summary>
		/// remove the column event handlers
		/// </summary>
		/// <param name="disposing"></param>
		public override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Removing with a new delegate instance works because delegate equality
					// compares target and method.
					this.adapter.ReportData.PositivePayParam.ColumnChanged -= new DataColumnChangeEventHandler(ReportParms_ColumnChanged);
					this.adapter.ReportData.PositivePayParam.ColumnChanging -= new DataColumnChangeEventHandler(ReportParms_ColumnChanging);
				}

				catch
				{
					// A failure while detaching is shown with the transaction name, and disposal
					// still continues to the base class.
					EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// wrapper method to call the right data clear method on the correct adapter
		/// </summary>
		protected override void adapterClearDataSets()
		{
			try
			{
				// Errors are shown and swallowed, so callers never get an exception from here.
				this.adapter.clearData();
			}
			catch(Exception e)
			{
				ExceptionBox.Show(e);
			}
		}
		/// <summary>
		/// wrapper method to call the right get default method on the correct adapter
		/// </summary>
		/// <returns>false if there is a Progress error</returns>
		protected override bool adapterGetDefaults()
		{
			// The adapter's result is returned even when no row came back. Only an existing row
			// triggers the reload and a Notify, so bound controls show the loaded defaults.
			bool ret = this.adapter.GetDefaults();
			if ( ReportParmsView.dataView.Count > 0 )
			{
				this.loadParams();
				this.ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
			}	
			return ret;
		}
		/// <summary>
		/// wrapper method to call the right save default method on the correct adapter
		/// </summary>
		/// <returns>false if there is a Progress error</returns>
		protected override bool adapterSaveDefaults()
		{
			preSubmit();
			return this.adapter.SaveDefaults();
		}
		protected override bool adapterRemoveDefaults(string paramSetID)
		{
			return this.adapter.RemoveDefaults(paramSetID);
		}
		/// <summary>
		/// wrapper method to call the right get new parameters method on the correct adapter
		/// </summary>
		/// <returns>false if there is a Progress error</returns>
		protected override bool adapterGetNewParameters()
		{
			clearFilters();
			return this.adapter.GetNewParameters();
		}
		protected override void adapterGetParamTaskDef()
		{
			this.adapter.GetParamTaskDef();
		}
		protected override void adapterSaveProcessTask()
		{
			preSubmit();
			this.adapter.SaveProcessTask();
		}
		#endregion

		protected override void OnButtonClick(string EpiBinding)
		{
			// Bindings not listed here do nothing.
			switch (EpiBinding)
			{
				case "ProcParam.Submit":
					RunDirect("Submit");
					break;

				case "ProcParam.SearchBankAcct":
					// An empty ID with showSearch true opens the bank account search with no
					// filter.
					LookupBankAcct("", true);
					break;

				case "ProcParam.OutputFileSearch":
					getOutputFileName();
					break;
			}
		}		

		private void ReportParms_ColumnChanging(object sender, DataColumnChangeEventArgs ea)
		{
			string colName = ea.Column.ColumnName;
			switch(colName)
			{
				case "BankAcctID":	
					// A non-empty ID is checked by lookup, and a failed lookup throws UIException
					// to reject the proposed value. The lookup runs with showSearch false, so it
					// leaves BankAcctID to the pending change.
					if ( !string.IsNullOrEmpty(ea.ProposedValue.ToString()) )
					{
						if ( !LookupBankAcct(ea.ProposedValue.ToString(), false) )
							throw new UIException();
					}
					else
					{
						// Clearing the account clears every column LookupBankAcct fills, and
						// EFTHeadUID is reset to 0.
						TranBeginEdit();
						ReportParmsView.dataView[ReportParmsView.Row]["BankAcctDesc"] = String.Empty;
						ReportParmsView.dataView[ReportParmsView.Row]["EFTHeadUID"] = 0;
						ReportParmsView.dataView[ReportParmsView.Row]["PositivePayBatchID"] = String.Empty;
						ReportParmsView.dataView[ReportParmsView.Row]["PositivePayRemoteID"] = String.Empty;
						TranEndEdit( ReportParmsView.dataView[ReportParmsView.Row]);
					}
				break;
				case "BeginDateToken":
					if ( OnBeginDateTokenChanged(true) )
					{
						// The adapter resolves the token. An empty result stores DBNull; any other
						// text is parsed with Convert.ToDateTime, which throws on text it cannot
						// parse.
						string tokenDate = this.adapter.GetTokenValue(ea.ProposedValue.ToString());
						if (string.IsNullOrEmpty(tokenDate))
							ea.Row["BeginDate"] = System.DBNull.Value;
						else
							ea.Row["BeginDate"] = Convert.ToDateTime(tokenDate);
					}
				break;
				case "EndDateToken":
					if ( OnBeginDateTokenChanged(false) )
					{
						string tokenDate = this.adapter.GetTokenValue(ea.ProposedValue.ToString());
						if (string.IsNullOrEmpty(tokenDate))
							ea.Row["EndDate"] = System.DBNull.Value;
						else
							ea.Row["EndDate"] = Convert.ToDateTime(tokenDate);
					}
				break;
				case "EFTHeadUID":
					int id;
					// Example: "0" parses and is accepted without a lookup, which is what lets
					// clearing the account write 0. "12" is accepted only if LookupEFTHead finds
					// it. Text that is not a number, such as an empty DBNull proposal, goes to the
					// error below.
					if (int.TryParse(ea.ProposedValue.ToString(), out id))
					{
						// Leaving the switch here accepts the value.
						if (id == 0 || LookupEFTHead(id, false))
							break;

						EpiMessageBox.Show(EpiString.GetString("InvalidElecInterface"),
							EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

						throw new UIException();
					}

					EpiMessageBox.Show(EpiString.GetString("InvalidElecInterface"),
							EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					throw new UIException();
				case "OutputFileNameDisplay":
					// An empty display name clears the stored server path and is accepted.
					if (string.IsNullOrEmpty(ea.ProposedValue.ToString()))
					{
						TranBeginEdit();
						ReportParmsView.dataView[ReportParmsView.Row]["OutputFileName"] = string.Empty;
						TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
						break;
					}

					string serverFile_FullName = string.Empty;
					string display_FullName = string.Empty;

					// ExistsServerFile gives the server path and its display form for the proposed
					// name. The proposal is accepted only if it equals that display form, ignoring
					// case, and then the server path is stored in OutputFileName.
					procExportFileHelper.ExistsServerFile(ea.ProposedValue.ToString(), out serverFile_FullName, out display_FullName);

					if (string.IsNullOrEmpty(ea.ProposedValue.ToString()) || ea.ProposedValue.ToString().Equals(	display_FullName, StringComparison.OrdinalIgnoreCase ))
					{
						TranBeginEdit();
						ReportParmsView.dataView[ReportParmsView.Row]["OutputFileName"] = serverFile_FullName;
						TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
						break;
					}

					// Any other name is rejected with a message.
					EpiMessageBox.Show(EpiString.GetString("InvalidOutputFileName"), 
						EpiString.GetString("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					
					throw new Ice.Lib.Framework.UIException();
			}
		}

		private void ReportParms_ColumnChanged(object sender, DataColumnChangeEventArgs ea)
		{
			// Ends the row's current edit so the change is committed before dependent columns are
			// written.
			ea.Row.EndEdit();

			switch(ea.Column.ColumnName)
			{
				//Needs to be reset if the Agent no longer points to us.
				case "AgentSchedNum":
					// A schedule of 0 turns RecurringTask off, which matches the row rule that
					// grays it. The Notify lets bound controls apply the rules again.
					if (Convert.ToInt32(ea.ProposedValue) == 0)
					{
						ea.Row["RecurringTask"] = false;
					}

					this.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
					break;
			}
		}


		private void preSubmit()
		{
		}
		private void clearFilters()
		{
		}
		public void loadParams()
		{
			this.clearFilters();
		}

		/// <summary>
		/// Exposed through IEpiProcTransactionExport. These name the column that holds the server
		/// path and the column that holds the text shown to the user.
		/// </summary>
		public string ServerExportFileColName
		{
			get { return "OutputFileName"; }
		}

		public string ServerExportFileDisplayColName
		{
			get { return "OutputFileNameDisplay"; }
		}

		public void getOutputFileName()
		{
			// Returns quietly when the view has no current row.
			if ( !this.ReportParmsView.HasRow || ReportParmsView.dataView.Count < 0 )
				return;

			try
			{
				IsChangingFileName = true;
				procExportFileHelper.BrowseForExportFile();
				IsChangingFileName = false;
			}
			catch(Exception ex)
			{
				IsChangingFileName = false;
				// Errors from the browse dialog are shown rather than thrown.
				ExceptionBox.Show(ex);
			}
		}

		private bool LookupBankAcct(string BankAcctID, bool showSearch)
		{
			DataSet dsLookUp;
			bool bLookUp = false;
			string sWhere = string.Empty;

			if (!string.IsNullOrEmpty(BankAcctID))
				sWhere = string.Format("BankAcctID = '{0}'", BankAcctID.Replace("'", "''"));

			try
			{
				// bLookUp reports whether a record was found or picked. Only the first returned
				// row is used.
				dsLookUp = SearchFunctions.listLookup(this, "BankAcctAdapter", out bLookUp, showSearch, sWhere, false);

				if (bLookUp)
				{
					// A closed account is rejected with a message, returns false, and nothing is
					// written.
					if (!Convert.ToBoolean(dsLookUp.Tables[0].Rows[0]["Closed"]))
					{
						TranBeginEdit();

						// BankAcctID is written only after a search. When a typed ID is being
						// checked, the pending change supplies it.
						if (showSearch)
							ReportParmsView.dataView[ReportParmsView.Row]["BankAcctID"] = dsLookUp.Tables[0].Rows[0]["BankAcctID"];

						ReportParmsView.dataView[ReportParmsView.Row]["BankAcctDesc"] = dsLookUp.Tables[0].Rows[0]["Description"];
						// Writing the account's default interface into EFTHeadUID runs the
						// EFTHeadUID check in ColumnChanging, which in turn fills EFTHeadName.
						ReportParmsView.dataView[ReportParmsView.Row]["EFTHeadUID"] = dsLookUp.Tables[0].Rows[0]["DefPosPayEFTHeadUID"];
						ReportParmsView.dataView[ReportParmsView.Row]["PositivePayBatchID"] = dsLookUp.Tables[0].Rows[0]["PositivePayBatchID"];
						ReportParmsView.dataView[ReportParmsView.Row]["PositivePayRemoteID"] = dsLookUp.Tables[0].Rows[0]["PositivePayRemoteID"];

						TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
					}
					else
					{	
						EpiMessageBox.Show(EpiString.GetString("BankAcctClosed"), EpiString.GetString("Error"), 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						return false;
					}
				}
				else
				{
					// When nothing is found, a message is shown and false is returned through
					// bLookUp.
					EpiMessageBox.Show(EpiString.GetString("BankAcctNotFound"), EpiString.GetString("Error"), 
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}	
			}
			catch(Exception ex)
			{
				ExceptionBox.Show(ex);
			}

			// After an exception, bLookUp is returned as it stood at that point.
			return bLookUp;
		}
		private bool LookupEFTHead(int EFTHeadUID, bool showSearch)
		{
			DataSet dsLookUp;
			bool bLookUp = false;
			// The UID is an int, so it goes into the filter without quoting.
			string sWhere = string.Format("Type = 30 AND EFTHeadUID = {0}", EFTHeadUID);

			try
			{
				dsLookUp = SearchFunctions.listLookup(this, "ElectronicInterfaceAdapter", out bLookUp, showSearch, sWhere, false);

				if (bLookUp)
				{
					TranBeginEdit();

					// Only the interface name is copied, into EFTHeadName.
					ReportParmsView.dataView[ReportParmsView.Row]["EFTHeadName"] = dsLookUp.Tables[0].Rows[0]["Name"];

					TranEndEdit(ReportParmsView.dataView[ReportParmsView.Row]);
				}
			}
			catch(Exception ex)
			{
				ExceptionBox.Show(ex);
			}

			return bLookUp;
		}
		/// <summary>
		/// These explicit interface members forward to the inherited members of the same name.
		/// </summary>
		Ice.Lib.Framework.EpiDataView Erp.UI.Lib.IEpiProcTransactionExport.ReportParmsView { get { return this.ReportParmsView; } set { this.ReportParmsView = value; } }

		Ice.Lib.Framework.EpiBaseForm Erp.UI.Lib.IEpiTranBehavior.EpiBaseForm { get { return this.EpiBaseForm; } set { this.EpiBaseForm = value; } }
		void Erp.UI.Lib.IEpiTranBehavior.PushStatusText(string text, bool hourGlass)
		{
			this.PushStatusText(text, hourGlass);
		}
		void Erp.UI.Lib.IEpiTranBehavior.PopStatus()
		{
			this.PopStatus();
		}
		Ice.Core.Session Erp.UI.Lib.IEpiTranBehavior.CoreSession { get { return this.CoreSession; } }

	}
}
