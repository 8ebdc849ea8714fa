/*
 * Scheduling, saved defaults and the toolbar actions. Tests that pass one folder to several
 * Screen.Run calls share what an earlier run stored, so a later run can reopen it. It is reopened
 * through ReportArgs (agent, schedule, task) or ProcessArgs.
 */
using Erp.Adapters;
using Erp.UI.Proc.PositivePay;
using Ice.Lib.Framework;
using Ice.UI.FormFunctions;
using Xunit;

namespace Tests
{
	public class TaskTests
	{
		[Fact]
		public void RecurringIsGrayedAndOffWhileTheScheduleIsNow()
		{
			Screen.Run(screen =>
			{
				EpiCheckBox recurring = screen.Get<EpiCheckBox>("chkRecurring");
				Assert.False(recurring.Enabled);
				// Schedule values 0, 1 and 2 are Now, Daily at 06:00 and Weekly on Monday, in that
				// order.
				screen.Pick("cboSchedule", 2);
				Assert.True(recurring.Enabled);
				Screen.Call(recurring, "OnClick");
				Assert.Equal(true, screen.Row["RecurringTask"]);
				// Going back to Now both grays the box and clears it in the row.
				screen.Pick("cboSchedule", 0);
				Assert.False(recurring.Enabled);
				Assert.False(recurring.Checked);
				Assert.Equal(false, screen.Row["RecurringTask"]);
			});
		}

		[Fact]
		public void AScheduledGenerateStoresAnAgentTaskThatReopens()
		{
			// The folder is made first so that the second run opens the same session folder the
			// first one stored into.
			string folder = Screen.NewFolder();
			Screen.Run(screen =>
			{
				screen.Type("txtBankAcctID", "CHK2");
				screen.Type("numFromCheck", "5002");
				screen.Pick("cboSchedule", 1);
				screen.Tool("GenerateTool");
				Assert.Empty(screen.Messages);
				// A scheduled Generate stores a task instead of writing the export file.
				Assert.Empty(System.IO.Directory.GetFiles(System.IO.Path.Combine(folder, "Export")));
			}, null, folder);
			Screen.Run(screen =>
			{
				Assert.Equal("CHK2", screen.Row["BankAcctID"]);
				Assert.Equal(5002, screen.Row["FromCheckNum"]);
				Assert.Equal("Daily at 06:00", screen.Get<EpiUltraCombo>("cboSchedule").Text);
				// A reopened task keeps its schedule fixed.
				Assert.False(screen.Get<EpiUltraCombo>("cboSchedule").Enabled);
				// A fresh adapter, with no parameters of its own yet, takes the task's.
				PositivePayAdapter fresh = new PositivePayAdapter(screen.Trans);
				fresh.BOConnect();
				// The arguments match the launch's ReportArgs: task 1 on schedule 1 of
				// SystemTaskAgent.
				fresh.GetParamsFromAgent("SystemTaskAgent", 1, 1);
				Assert.Equal("CHK2", fresh.ReportData.PositivePayParam.Rows[0]["BankAcctID"]);
			}, new ReportArgs("SystemTaskAgent", 1, 1), folder);
		}

		[Fact]
		public void AnUnknownAgentTaskShowsTheServersRefusal()
		{
			// The body is empty; the refusal comes from a dialog during load, which the answer
			// timer records before the body would start.
			Screen screen = Screen.Run(s => { }, new ReportArgs("SystemTaskAgent", 1, 9));
			Assert.Equal(new[] { "Agent SystemTaskAgent has no task 9 on schedule 1." }, screen.Messages);
		}

		[Fact]
		public void DefaultsAreSavedGotAndRemovedAndLastAcrossARestart()
		{
			string folder = Screen.NewFolder();
			// This run stores task 1 on schedule 1 with CHK1.
			Screen.Run(screen =>
			{
				screen.Type("txtBankAcctID", "CHK1");
				screen.Pick("cboSchedule", 1);
				screen.Tool("GenerateTool");
			}, null, folder);
			Screen.Run(screen =>
			{
				screen.Tool("DefSaveTool");
				// CHK2 is typed after the save, so it is not part of the defaults.
				screen.Type("txtBankAcctID", "CHK2");
			}, new ReportArgs("SystemTaskAgent", 1, 1), folder);
			Screen.Run(screen =>
			{
				screen.Tool("DefGetTool");
				Assert.Equal("CHK1", screen.Get<EpiTextBox>("txtBankAcctID").Text);
				Assert.Equal("Operating Checking", screen.Row["BankAcctDesc"]);
				// Defaults saved from a reopened task are no task: the schedule can be picked, and Generate stores a new task.
				Assert.True(screen.Get<EpiUltraCombo>("cboSchedule").Enabled);
				// This Generate stores a second task, which the last run reopens as task 2 with
				// CHK1.
				screen.Tool("GenerateTool");
				screen.Tool("DefRemoveTool");
				screen.Type("txtBankAcctID", "CHK2");
				// With the defaults removed, Get leaves the typed CHK2 in place and shows no
				// message.
				screen.Tool("DefGetTool");
				Assert.Equal("CHK2", screen.Row["BankAcctID"]);
				Assert.Empty(screen.Messages);
			}, null, folder);
			Assert.Empty(Screen.Run(screen => Assert.Equal("CHK1", screen.Row["BankAcctID"]), new ReportArgs("SystemTaskAgent", 1, 2), folder).Messages);
		}

		[Fact]
		public void AProcessTaskIsSavedAndReopens()
		{
			string folder = Screen.NewFolder();
			Screen.Run(screen =>
			{
				screen.Type("txtBankAcctID", "CHK2");
				screen.Tool("ProcessTool");
			}, null, folder);
			Screen.Run(screen =>
			{
				// The reopened value reaches both the row and the bound text box.
				Assert.Equal("CHK2", screen.Row["BankAcctID"]);
				Assert.Equal("CHK2", screen.Get<EpiTextBox>("txtBankAcctID").Text);
			}, new ProcessArgs("MAIN", "ERP", "P0001", 1), folder);
		}

		[Fact]
		public void ClearGivesFreshParametersDeleteEmptiesTheScreenAndExitCloses()
		{
			// The form is kept outside the body so its disposal can be checked once Run returns.
			PositivePayForm form = null;
			Screen.Run(screen =>
			{
				form = screen.Form;
				EpiTextBox account = screen.Get<EpiTextBox>("txtBankAcctID");
				screen.Type(account, "CHK1");
				screen.Tool("ClearTool");
				Assert.Equal("", account.Text);

				// Delete removes the parameter row and disables the bound fields. Clear then makes
				// a new row and enables them again.
				screen.Tool("DeleteTool");
				Assert.False(screen.HasRow);
				Assert.False(account.Enabled);
				screen.Tool("ClearTool");
				Assert.True(screen.HasRow);
				Assert.True(account.Enabled);

				// Exit disposes the form, so Run skips its own Close.
				screen.Tool("ExitTool");
			});
			Assert.True(form.IsDisposed);
		}
	}
}
