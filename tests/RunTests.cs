/*
 * Tests that drive the Positive Pay screen through Screen.Run. Each body sets fields with Type,
 * Pick and Write, clicks tools, and then checks three things: the parameter row, the file written
 * under the run's Export folder, and the message-box texts that Screen collected in order.
 */
using System;
using System.IO;
using System.Linq;
using Ice.Lib.Framework;
using Xunit;

namespace Tests
{
	public class RunTests
	{
		[Fact]
		public void ATokenSetsItsDateAndATypedDateIsKept()
		{
			Screen.Run(screen =>
			{
				EpiTokenDate begin = screen.Get<EpiTokenDate>("dteBeginDate");
				EpiTokenDate end = screen.Get<EpiTokenDate>("dteEndDate");
				screen.Pick(begin.CboTokenDate, "Yesterday");
				Assert.Equal(DateTime.Today.AddDays(-1), screen.Row["BeginDate"]);

				// The token date control holds exactly one Button, and Single() fails the test if
				// that ever changes.
				end.Controls.OfType<System.Windows.Forms.Button>().Single().PerformClick();
				screen.Pick(end.CboTokenDate, "FirstDayOfYear");
				Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1), screen.Row["EndDate"]);
				// Picking a token on the end date leaves the begin date's token as it was.
				Assert.Equal("Yesterday", begin.CboTokenDate.SelectedValue);

				begin.Controls.OfType<System.Windows.Forms.Button>().Single().PerformClick();
				// ToShortDateString formats in the culture the test runs under, so the typed text
				// matches how the field will read it.
				screen.Type(begin.Controls[0], new DateTime(2026, 11, 3).ToShortDateString());
				Assert.Equal(new DateTime(2026, 11, 3), screen.Row["BeginDate"]);
			});
		}

		[Fact]
		public void TheOutputFileMustLieInTheExportFolder()
		{
			Screen.Run(screen =>
			{
				string export = Path.Combine(screen.Folder, "Export");
				// The display column takes a bare name; the row stores the full path under Export,
				// and the text box shows only the name.
				Assert.True(screen.Write("OutputFileNameDisplay", "pospay.txt"));
				Assert.Equal(Path.Combine(export, "pospay.txt"), screen.Row["OutputFileName"]);
				Assert.Equal("pospay.txt", screen.Get<EpiTextBox>("txtOutFile").Text);

				// A relative path that climbs out and an absolute path in the temp folder are both
				// refused. Write returns false because it catches the UIException.
				foreach (string outside in new[] { "../pospay.txt", Path.Combine(Path.GetTempPath(), "pospay.txt") })
					Assert.False(screen.Write("OutputFileNameDisplay", outside));
				// Each refusal is answered as its own message box, so the same text appears twice.
				Assert.Equal(new[] { Screen.Text("InvalidOutputFileName"), Screen.Text("InvalidOutputFileName") }, screen.Messages);
				// A refused write leaves the earlier accepted path in place.
				Assert.Equal(Path.Combine(export, "pospay.txt"), screen.Row["OutputFileName"]);
			});
		}

		[Fact]
		public void GenerateWritesExactlyTheAccountsChecksInBothRanges()
		{
			Screen.Run(screen =>
			{
				string file = Path.Combine(screen.Folder, "Export", "pospay.txt");
				string status = null;
				// Console.Out is kept so it can be put back after the probe.
				TextWriter output = Console.Out;
				screen.Type("txtBankAcctID", "CHK1");
				screen.Write("OutputFileNameDisplay", "pospay.txt");
				screen.Type(screen.Get<EpiTokenDate>("dteBeginDate").Controls[0], new DateTime(2026, 11, 5).ToShortDateString());
				screen.Type(screen.Get<EpiTokenDate>("dteEndDate").Controls[0], new DateTime(2026, 12, 5).ToShortDateString());
				screen.Type("numFromCheck", "1001");
				screen.Type("numToCheck", "1004");
				// The probe reads the status bar at the moment a line is written to the console,
				// while Generate is still running.
				Console.SetOut(new StatusProbe(() => status = screen.Trans.StatusPanel.Text));
				try
				{
					screen.Tool("GenerateTool");
				}
				finally
				{
					// Restoring in finally keeps a failing Generate from leaving the probe as the
					// console for later tests.
					Console.SetOut(output);
				}
				Assert.Equal(Screen.Text("Submitting"), status);
				// Once the run is over, the status bar no longer shows the submitting text.
				Assert.NotEqual(status, screen.Trans.StatusPanel.Text);
				// Check 1001 lies inside 1001–1004 but is left out, so a check must meet both the
				// date range and the number range to be written.
				Assert.Equal(new[] { "H,PPB1001,RMTOPS", "D,1002,2026-11-09,310.45,Northwind Freight", "D,1003,2026-11-16,89.99,City Utilities",
					"D,1004,2026-11-23,4200.00,Contoso Steel" }, File.ReadAllLines(file));

				screen.Type(screen.Get<EpiTokenDate>("dteEndDate").Controls[0], "");
				screen.Type("numToCheck", "");
				screen.Tool("GenerateTool");
				// With the end date and the upper check number empty, the upper limits are open
				// and the file runs to 1006. The begin date still keeps 1001 out.
				Assert.Equal(new[] { "1002", "1003", "1004", "1005", "1006" }, File.ReadAllLines(file).Skip(1).Select(l => l.Split(',')[1]));
				Assert.Empty(screen.Messages);
			});
		}

		[Fact]
		public void GenerateTakesTheNumberStillBeingTyped()
		{
			Screen.Run(screen =>
			{
				screen.Type("txtBankAcctID", "CHK1");
				screen.Write("OutputFileNameDisplay", "pospay.txt");
				EpiNumericEditor to = screen.Get<EpiNumericEditor>("numToCheck");
				Assert.True(to.Focus());
				// Setting Text while the field has focus raises no OnValidated. Generate still
				// uses 1002, so the pending edit is taken before the run.
				to.Text = "1002";
				screen.Tool("GenerateTool");
				Assert.Equal(new[] { "1001", "1002" }, File.ReadAllLines(Path.Combine(screen.Folder, "Export", "pospay.txt")).Skip(1).Select(l => l.Split(',')[1]));
				Assert.Equal("1002", to.Text);
			});
		}

		[Fact]
		public void TheServerRefusesARunWithoutAnAccountOrFile()
		{
			Screen.Run(screen =>
			{
				string file = Path.Combine(screen.Folder, "Export", "pospay.txt");
				screen.Write("OutputFileNameDisplay", "pospay.txt");
				// The first run has no account and the second has no file. Both are refused, each
				// with its own message, and nothing is written.
				screen.Tool("GenerateTool");
				screen.Type("txtBankAcctID", "CHK1");
				screen.Write("OutputFileNameDisplay", "");
				screen.Tool("GenerateTool");
				Assert.Equal(new[] { "A bank account is required.", "An output file is required." }, screen.Messages);
				Assert.False(File.Exists(file));
			});
		}

		/// <summary>Reads the status bar when the server writes its line, that is while the run is on.</summary>
		sealed class StatusProbe : StringWriter
		{
			readonly Action read;
			public StatusProbe(Action read) { this.read = read; }
			/// <summary>
			/// Only WriteLine(string) is overridden. Other writes go into the StringWriter buffer
			/// without reading the status bar.
			/// </summary>
			public override void WriteLine(string value) { read(); }
		}
	}
}
