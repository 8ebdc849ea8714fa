// Stand-in for the outside ERP client framework's controls (Ice.Lib.Framework, Erp.UI.Controls.Combos)
// and its export file helper (Erp.UI.Lib): plain WinForms controls that show and edit the column their
// EpiBinding names, through the EpiDataView they are bound to.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Framework;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib.Framework
{
	public class EpiGroupBox : GroupBox, ISupportInitialize
	{
		public string EpiGuid { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class EpiLabel : Label
	{
		public EpiLabel() { TextAlign = ContentAlignment.MiddleRight; }
		public Infragistics.Win.Appearance Appearance { get; set; }
		public string EpiGuid { get; set; }
	}

	/// <summary>A text editor: what the user typed goes into the column when the field is left.</summary>
	public class EpiTextBox : TextBox, ISupportInitialize, IEpiBinding
	{
		public Infragistics.Win.Appearance Appearance { get; set; }
		public string DBColumn { get; set; }
		public string EpiBinding { get; set; }
		public string EpiGuid { get; set; }
		public string EpiLabel { get; set; }
		public bool EpiRequired { get; set; }
		public bool IsEpiReadOnly { get; set; }

		public void ShowValue(object value) { Text = Convert.ToString(value); }

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			if (!ReadOnly) EpiDataView.Commit(this, Text);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A whole number, or empty.</summary>
	public class EpiNumericEditor : EpiTextBox
	{
		public bool AlwaysInEditMode { get; set; }
		public string MaskInput { get; set; }
		public bool Nullable { get; set; }
		public char PromptChar { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-';
			base.OnKeyPress(e);
		}
	}

	public class EpiButton : Button, IEpiBinding
	{
		public string DBColumn { get; set; }
		public string EpiBinding { get; set; }
		public string EpiGuid { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public void ShowValue(object value) { }
	}

	public class EpiCheckBox : CheckBox, ISupportInitialize, IEpiBinding
	{
		public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
		public string DBColumn { get; set; }
		public string EpiBinding { get; set; }
		public string EpiGuid { get; set; }
		public string EpiLabel { get; set; }

		public void ShowValue(object value) { Checked = value is bool && (bool)value; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			EpiDataView.Commit(this, Checked);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A drop-down list that shows DisplayMember and puts the picked row's ValueMember into the column.</summary>
	public class EpiUltraCombo : ComboBox, ISupportInitialize, IEpiBinding
	{
		public EpiUltraCombo() { base.DropDownStyle = ComboBoxStyle.DropDownList; }

		public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
		public string DBColumn { get; set; }
		public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
		public string EpiBinding { get; set; }
		public string EpiGuid { get; set; }
		public string EpiLabel { get; set; }
		public bool EpiRequired { get; set; }
		public bool RetrieveOnActivate { get; set; }

		public new UltraComboStyle DropDownStyle
		{
			get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
			set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		/// <summary>The list shows the first of the named columns.</summary>
		public void SetColumnFilter(string[] columns) { DisplayMember = columns[0]; }

		/// <summary>Called when the form binds the combo; a combo that lists server data loads it here.</summary>
		internal virtual void OnBound(EpiTransaction trans) { }

		public void ShowValue(object value)
		{
			int index = -1;
			for (int i = 0; i < Items.Count && index < 0; i++)
				if (Convert.ToString(FilterItemOnProperty(Items[i], ValueMember)) == Convert.ToString(value))
					index = i;
			SelectedIndex = index;
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			base.OnSelectionChangeCommitted(e);
			EpiDataView.Commit(this, SelectedValue);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>
	/// A date editor and its token combo (CboTokenDate); the button beside them shows one or the
	/// other. The date goes into EpiBinding's column, the token into EpiBindingToken's.
	/// </summary>
	public class EpiTokenDate : UserControl, IEpiBinding
	{
		readonly TextBox date = new TextBox { Dock = DockStyle.Fill };
		readonly Button toggle = new Button { Dock = DockStyle.Right, Width = 24 };
		bool showToken;

		public EpiTokenDate()
		{
			CboTokenDate = new EpiUltraCombo { Dock = DockStyle.Fill };
			date.Validated += (s, e) => EpiDataView.Commit(this, date.Text);
			toggle.Click += (s, e) => EpiShowToken = !EpiShowToken;
			Controls.AddRange(new Control[] { date, CboTokenDate, toggle });
			EpiShowToken = false;
		}

		public EpiUltraCombo CboTokenDate { get; }
		public string DBColumn { get; set; }
		public string EpiBinding { get; set; }
		public string EpiGuid { get; set; }
		public string EpiLabel { get; set; }
		public bool EpiRequired { get; set; }
		public bool IsBackgroundTransparent { get; set; }

		public string EpiBindingToken
		{
			get { return CboTokenDate.EpiBinding; }
			set { CboTokenDate.EpiBinding = value; }
		}

		public bool EpiShowToken
		{
			get { return showToken; }
			set
			{
				showToken = value;
				CboTokenDate.Visible = value;
				date.Visible = !value;
				toggle.Text = value ? "D" : "T";
			}
		}

		public void ShowValue(object value) { date.Text = value is DateTime ? ((DateTime)value).ToShortDateString() : ""; }
	}
}

namespace Erp.UI.Controls.Combos
{
	/// <summary>Lists the server's electronic interfaces that meet EpiFiltersAppend: Name shown, EFTHeadUID the value.</summary>
	public class ElectronicInterfaceCombo : EpiUltraCombo
	{
		public string DescColumnName { get; set; }
		public string EpiAltSearchMethod { get; set; }
		public string[] EpiFiltersAppend { get; set; }
		public string[] EpiHiddenColumnsAppend { get; set; }

		internal override void OnBound(EpiTransaction trans)
		{
			bool found;
			DisplayMember = "Name";
			ValueMember = "EFTHeadUID";
			DataSource = SearchFunctions.listLookup(trans, "ElectronicInterfaceAdapter", out found, false, string.Join(" AND ", EpiFiltersAppend ?? new string[0]), false).Tables[0];
		}
	}
}

namespace Erp.UI.Lib
{
	public interface IEpiProcTransactionExport
	{
		EpiDataView ReportParmsView { get; set; }
		string ServerExportFileColName { get; }
		string ServerExportFileDisplayColName { get; }
	}

	public interface IEpiTranBehavior
	{
		EpiBaseForm EpiBaseForm { get; set; }
		void PushStatusText(string text, bool hourGlass);
		void PopStatus();
		Session CoreSession { get; }
	}

	/// <summary>Export files live in the server's export folder; the user sees their names relative to it.</summary>
	public class ProcessExportFileHelper
	{
		readonly IEpiProcTransactionExport export;
		readonly IEpiTranBehavior behavior;

		public ProcessExportFileHelper(object transaction)
		{
			export = (IEpiProcTransactionExport)transaction;
			behavior = (IEpiTranBehavior)transaction;
		}

		public string FileFilter { get; set; }

		string ExportFolder { get { return new Ice.Data.DataStore(behavior.CoreSession.ServerFolder).ExportFolder; } }

		/// <summary>A save dialog on the export folder; the chosen name goes into the current row's display column.</summary>
		public void BrowseForExportFile()
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = FileFilter, InitialDirectory = ExportFolder, OverwritePrompt = false })
			{
				if (dialog.ShowDialog(behavior.EpiBaseForm) != DialogResult.OK) return;
				EpiDataView view = export.ReportParmsView;
				try
				{
					view.dataView[view.Row][export.ServerExportFileDisplayColName] = DisplayName(dialog.FileName) ?? dialog.FileName;
				}
				catch (UIException)
				{
				}
			}
		}

		/// <summary>The server path of a display name, and that path's display form ("" outside the folder).</summary>
		public bool ExistsServerFile(string fileName, out string serverFullName, out string displayFullName)
		{
			serverFullName = Path.GetFullPath(Path.Combine(ExportFolder, fileName));
			displayFullName = DisplayName(serverFullName) ?? "";
			return File.Exists(serverFullName);
		}

		string DisplayName(string fullName)
		{
			string folder = ExportFolder + Path.DirectorySeparatorChar;
			return fullName.StartsWith(folder, StringComparison.Ordinal) ? fullName.Substring(folder.Length) : null;
		}
	}
}
