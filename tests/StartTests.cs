/*
 * Checks the screen as it first opens: a parameter row with EFTHeadUID 0, the account field bound
 * and its description read-only, three schedules with Now selected, seven date tokens on each date
 * field, and the main menu and Generate tool. It also checks that the adapter refuses a sender it
 * cannot connect through.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Erp.Adapters;
using Ice.Lib.Framework;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartsWithTheParameterRowBoundToTheFields()
		{
			Screen.Run(screen =>
			{
				Assert.True(screen.HasRow);
				Assert.Equal(0, screen.Row["EFTHeadUID"]);
				Assert.True(screen.Get<EpiTextBox>("txtBankAcctID").Enabled);
				Assert.True(screen.Get<EpiTextBox>("txtBankAcctDesc").ReadOnly);

				EpiUltraCombo schedule = screen.Get<EpiUltraCombo>("cboSchedule");
				// GetItemText gives the shown text of each item, not its value.
				Assert.Equal(new[] { "Now", "Daily at 06:00", "Weekly on Monday" }, schedule.Items.Cast<object>().Select(schedule.GetItemText));
				Assert.Equal("Now", schedule.Text);
				Assert.Equal(7, screen.Get<EpiTokenDate>("dteBeginDate").CboTokenDate.Items.Count);
				Assert.Equal(7, screen.Get<EpiTokenDate>("dteEndDate").CboTokenDate.Items.Count);

				MenuStrip menu = screen.Form.Controls.Find("MainMenu", true).OfType<MenuStrip>().Single();
				Assert.Equal(new[] { "&File", "&Edit", "&Tools", "&Actions", "&Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
				ToolStrip standard = screen.Form.Controls.Find("Standard Tools", true).OfType<ToolStrip>().Single();
				Assert.Equal("&Generate", standard.Items["GenerateTool"].Text);
			});
		}

		[Fact]
		public void BOConnectRefusesASenderThatIsNoLaunchWithASession()
		{
			// A plain object, and a Launch that was built but never run with a session, both make
			// BOConnect throw with the invalidSender resource text.
			foreach (object sender in new object[] { new object(), new Ice.Lib.App.Launch() })
			{
				ApplicationException refusal = Assert.Throws<ApplicationException>(() => new PositivePayAdapter(sender).BOConnect());
				Assert.Equal(Screen.Text("invalidSender"), refusal.Message);
			}
		}
	}
}
