/*
 * Tests the bank account field of the screen: typing an id, picking one in the search dialog, and
 * the refusals of an account whose interface is not a positive pay one, a closed account, an
 * unknown id and an unlisted interface, each checked through the screen's row, its bound controls
 * and its messages.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

namespace Tests
{
	public class BankAccountTests
	{
		/// <summary>
		/// Checks the six account columns of the row in one call, then that the description and
		/// batch id boxes show the same values as the row.
		/// </summary>
		static void AssertAccount(Screen screen, string id, string description, int eftHeadUID, string eftHeadName, string batchID, string remoteID)
		{
			Assert.Equal(new object[] { id, description, eftHeadUID, eftHeadName, batchID, remoteID },
				new[] { "BankAcctID", "BankAcctDesc", "EFTHeadUID", "EFTHeadName", "PositivePayBatchID", "PositivePayRemoteID" }.Select(c => screen.Row[c]));
			Assert.Equal(description, screen.Get<EpiTextBox>("txtBankAcctDesc").Text);
			Assert.Equal(batchID, screen.Get<EpiTextBox>("txtBatchID").Text);
		}

		[Fact]
		public void ATypedAccountFillsItsFieldsAndEmptyingItClearsThem()
		{
			Screen.Run(screen =>
			{
				screen.Type("txtBankAcctID", "CHK2");
				AssertAccount(screen, "CHK2", "Payroll Checking", 11, "Second Bank Positive Pay", "PPB2001", "RMTPAY");
				Assert.Equal("Second Bank Positive Pay", screen.Get<ComboBox>("cboEI").Text);

				ComboBox interfaces = screen.Get<ComboBox>("cboEI");
				Assert.Equal(new[] { "First Bank Positive Pay", "Second Bank Positive Pay" }, interfaces.Items.Cast<object>().Select(interfaces.GetItemText));
				// Interface 10 is the one CHK1 uses in the other tests, so picking it puts the
				// first bank's name in the row in place of the second bank's.
				screen.Pick(interfaces, 10);
				Assert.Equal("First Bank Positive Pay", screen.Row["EFTHeadName"]);

				screen.Type("txtBankAcctID", "");
				// Emptying the id clears the account fields and sets EFTHeadUID to 0, yet the
				// interface name picked before is expected to stay in the row.
				AssertAccount(screen, "", "", 0, "First Bank Positive Pay", "", "");
				Assert.Empty(screen.Messages);
			});
		}

		[Fact]
		public void TheSearchButtonFillsThePickedAccount()
		{
			Screen.Run(screen =>
			{
				screen.Dialog = search =>
				{
					DataGridView grid = search.Controls.OfType<DataGridView>().Single();
					// The search is expected to list four accounts; picking the CHK1 row and
					// answering OK must fill the same fields as typing CHK1.
					Assert.Equal(4, grid.Rows.Count);
					grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BankAcctID"].Value == "CHK1").Cells[0];
					search.DialogResult = DialogResult.OK;
				};
				screen.Get<EpiButton>("btnBankAcctID").PerformClick();
				AssertAccount(screen, "CHK1", "Operating Checking", 10, "First Bank Positive Pay", "PPB1001", "RMTOPS");
				Assert.Equal("CHK1", screen.Get<EpiTextBox>("txtBankAcctID").Text);
			});
		}

		[Fact]
		public void ClosedUnknownAccountsAndOtherInterfacesAreRefused()
		{
			Screen.Run(screen =>
			{
				EpiTextBox account = screen.Get<EpiTextBox>("txtBankAcctID");
				// ACH1's default interface is no positive pay one: the account stays, without it.
				screen.Type(account, "ACH1");
				Assert.Equal(new[] { Screen.Text("InvalidElecInterface") }, screen.Messages);
				Assert.Equal(new object[] { "ACH1", "ACH Payments Checking", 0 }, new[] { "BankAcctID", "BankAcctDesc", "EFTHeadUID" }.Select(c => screen.Row[c]));
				Assert.Equal("", screen.Get<ComboBox>("cboEI").Text);

				screen.Messages.Clear();
				screen.Type(account, "CHK1");
				// The closed OLD1 and the unknown NONE are each refused with one message, in that
				// order, and CHK1 stays in the box and in the row.
				screen.Type(account, "OLD1");
				screen.Type(account, "NONE");
				Assert.Equal(new[] { Screen.Text("BankAcctClosed"), Screen.Text("BankAcctNotFound") }, screen.Messages);
				Assert.Equal("CHK1", account.Text);
				AssertAccount(screen, "CHK1", "Operating Checking", 10, "First Bank Positive Pay", "PPB1001", "RMTOPS");

				screen.Messages.Clear();
				// Interface 99 is refused: Write returns false, the invalid-interface message is
				// shown again and EFTHeadUID keeps CHK1's 10.
				Assert.False(screen.Write("EFTHeadUID", 99));
				Assert.Equal(new[] { Screen.Text("InvalidElecInterface") }, screen.Messages);
				Assert.Equal(10, screen.Row["EFTHeadUID"]);
			});
		}
	}
}
