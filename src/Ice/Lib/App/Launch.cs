/*
 * Builds the PositivePay screen: first a transaction bound to this launch, then a form bound to
 * that transaction.
 */
using Ice.Lib.Framework;
using Epicor.Hosting;
using System.Windows.Forms;

namespace Ice.Lib.App
{
	public class Launch : EpiBaseLaunch
	{
		protected override void InitializeLaunch()
		{
			this.lTrans = new Erp.UI.Proc.PositivePay.Transaction(this);
			this.lForm = new Erp.UI.Proc.PositivePay.PositivePayForm(this.lTrans);
			return;
		}

		public Launch()
		{
		}
	}
}
