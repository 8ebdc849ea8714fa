/*
 * A WinForms panel that lays out four group boxes of framework controls: bank account and
 * electronic interface, date and check-number filters, output file, and schedule. Each input binds
 * through EpiBinding to a column of the ProcParam table, so the panel itself holds no values and
 * runs no logic.
 */
namespace Erp.UI.Proc.PositivePay
{
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
		private Ice.Lib.Framework.EpiGroupBox grpPositivePay;
		private Ice.Lib.Framework.EpiGroupBox grpSched;
		private Ice.Lib.Framework.EpiLabel lblRecurring;
		private Ice.Lib.Framework.EpiLabel lblShedule;
		public Ice.Lib.Framework.EpiUltraCombo cboSchedule;
		private Ice.Lib.Framework.EpiCheckBox chkRecurring;
		/// <summary>
		/// Read-only and skipped by Tab; it shows ProcParam.OutputFileNameDisplay.
		/// </summary>
		private Ice.Lib.Framework.EpiTextBox txtOutFile;
		private Ice.Lib.Framework.EpiGroupBox grpOutputFile;
		private Ice.Lib.Framework.EpiLabel lblEI;
		/// <summary>
		/// Its list is filtered to rows where Type = 30, and the Type column is hidden.
		/// </summary>
		private Erp.UI.Controls.Combos.ElectronicInterfaceCombo cboEI;
		public Ice.Lib.Framework.EpiButton btnBankAcctID;
		private Ice.Lib.Framework.EpiTextBox txtBankAcctDesc;
		private Ice.Lib.Framework.EpiTextBox txtBankAcctID;
		private Ice.Lib.Framework.EpiLabel lblRemoteID;
		private Ice.Lib.Framework.EpiLabel lblBatchID;
		private Ice.Lib.Framework.EpiTextBox txtBatchID;
		private Ice.Lib.Framework.EpiTextBox txtRemoteID;
		private Ice.Lib.Framework.EpiGroupBox grpFilterSummary;
		private Ice.Lib.Framework.EpiLabel lblToCheck;
		private Ice.Lib.Framework.EpiLabel lblFromCheck;
		private Ice.Lib.Framework.EpiLabel lblEndDate;
		private Ice.Lib.Framework.EpiLabel lblBeginDate;
		/// <summary>
		/// Required, and its token display is on; the end date also binds a token column but has
		/// neither setting.
		/// </summary>
		public Ice.Lib.Framework.EpiTokenDate dteBeginDate;
		public Ice.Lib.Framework.EpiTokenDate dteEndDate;
		public Ice.Lib.Framework.EpiButton btnOutFile;
		/// <summary>
		/// Nullable; its mask takes an optional minus sign and up to 15 digits, the same as
		/// numToCheck.
		/// </summary>
		private Ice.Lib.Framework.EpiNumericEditor numFromCheck;
		private Ice.Lib.Framework.EpiNumericEditor numToCheck;
		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor of the DetailPanel class.
        /// </summary>
        public DetailPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
                components.Dispose();

            // Called even when disposing is false, so the base panel always releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method called when the design time initial component is made
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand cboEIBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand cboScheduleBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.grpPositivePay = new Ice.Lib.Framework.EpiGroupBox();
            this.txtBatchID = new Ice.Lib.Framework.EpiTextBox();
            this.txtRemoteID = new Ice.Lib.Framework.EpiTextBox();
            this.lblBatchID = new Ice.Lib.Framework.EpiLabel();
            this.lblRemoteID = new Ice.Lib.Framework.EpiLabel();
            this.btnBankAcctID = new Ice.Lib.Framework.EpiButton();
            this.txtBankAcctDesc = new Ice.Lib.Framework.EpiTextBox();
            this.txtBankAcctID = new Ice.Lib.Framework.EpiTextBox();
            this.lblEI = new Ice.Lib.Framework.EpiLabel();
            this.cboEI = new Erp.UI.Controls.Combos.ElectronicInterfaceCombo();
            this.grpSched = new Ice.Lib.Framework.EpiGroupBox();
            this.lblRecurring = new Ice.Lib.Framework.EpiLabel();
            this.lblShedule = new Ice.Lib.Framework.EpiLabel();
            this.cboSchedule = new Ice.Lib.Framework.EpiUltraCombo();
            this.chkRecurring = new Ice.Lib.Framework.EpiCheckBox();
            this.txtOutFile = new Ice.Lib.Framework.EpiTextBox();
            this.grpOutputFile = new Ice.Lib.Framework.EpiGroupBox();
            this.btnOutFile = new Ice.Lib.Framework.EpiButton();
            this.grpFilterSummary = new Ice.Lib.Framework.EpiGroupBox();
            this.numToCheck = new Ice.Lib.Framework.EpiNumericEditor();
            this.numFromCheck = new Ice.Lib.Framework.EpiNumericEditor();
            this.dteEndDate = new Ice.Lib.Framework.EpiTokenDate();
            this.dteBeginDate = new Ice.Lib.Framework.EpiTokenDate();
            this.lblEndDate = new Ice.Lib.Framework.EpiLabel();
            this.lblBeginDate = new Ice.Lib.Framework.EpiLabel();
            this.lblToCheck = new Ice.Lib.Framework.EpiLabel();
            this.lblFromCheck = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpPositivePay)).BeginInit();
            this.grpPositivePay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankAcctDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankAcctID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSched)).BeginInit();
            this.grpSched.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecurring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOutputFile)).BeginInit();
            this.grpOutputFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilterSummary)).BeginInit();
            this.grpFilterSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numToCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFromCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPositivePay
            // 
            this.grpPositivePay.Controls.Add(this.txtBatchID);
            this.grpPositivePay.Controls.Add(this.txtRemoteID);
            this.grpPositivePay.Controls.Add(this.lblBatchID);
            this.grpPositivePay.Controls.Add(this.lblRemoteID);
            this.grpPositivePay.Controls.Add(this.btnBankAcctID);
            this.grpPositivePay.Controls.Add(this.txtBankAcctDesc);
            this.grpPositivePay.Controls.Add(this.txtBankAcctID);
            this.grpPositivePay.Controls.Add(this.lblEI);
            this.grpPositivePay.Controls.Add(this.cboEI);
            this.grpPositivePay.EpiGuid = "b6a92785-32bc-4d92-a116-a81e5032316c";
            this.grpPositivePay.Location = new System.Drawing.Point(6, 6);
            this.grpPositivePay.Name = "grpPositivePay";
            this.grpPositivePay.Size = new System.Drawing.Size(585, 133);
            this.grpPositivePay.TabIndex = 0;
            resources.ApplyResources(this.grpPositivePay, "grpPositivePay");
            // 
            // txtBatchID
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtBatchID.Appearance = appearance1;
            this.txtBatchID.AutoSize = false;
            this.txtBatchID.DBColumn = "PositivePayBatchID";
            this.txtBatchID.EpiBinding = "ProcParam.PositivePayBatchID";
            this.txtBatchID.EpiGuid = "6e29fd80-d8bd-42a0-8a9b-048c1631ab07";
            this.txtBatchID.EpiLabel = "lblBatchID";
            this.txtBatchID.Location = new System.Drawing.Point(162, 107);
            this.txtBatchID.Name = "txtBatchID";
            this.txtBatchID.Size = new System.Drawing.Size(142, 20);
            this.txtBatchID.TabIndex = 9;
            // 
            // txtRemoteID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtRemoteID.Appearance = appearance2;
            this.txtRemoteID.AutoSize = false;
            this.txtRemoteID.DBColumn = "PositivePayRemoteID";
            this.txtRemoteID.EpiBinding = "ProcParam.PositivePayRemoteID";
            this.txtRemoteID.EpiGuid = "41e9055d-8cd6-4fcf-a510-f49aabea4c33";
            this.txtRemoteID.EpiLabel = "lblRemoteID";
            this.txtRemoteID.Location = new System.Drawing.Point(162, 81);
            this.txtRemoteID.Name = "txtRemoteID";
            this.txtRemoteID.Size = new System.Drawing.Size(142, 20);
            this.txtRemoteID.TabIndex = 7;
            // 
            // lblBatchID
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblBatchID.Appearance = appearance3;
            this.lblBatchID.EpiGuid = "bbaaacab-dd76-49c4-aa7d-934b8521d793";
            this.lblBatchID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBatchID.Location = new System.Drawing.Point(44, 107);
            this.lblBatchID.Name = "lblBatchID";
            this.lblBatchID.Size = new System.Drawing.Size(110, 20);
            this.lblBatchID.TabIndex = 8;
            resources.ApplyResources(this.lblBatchID, "lblBatchID");
            // 
            // lblRemoteID
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblRemoteID.Appearance = appearance4;
            this.lblRemoteID.EpiGuid = "0b3c69d8-7148-423a-a7a4-aa7a7910ca55";
            this.lblRemoteID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblRemoteID.Location = new System.Drawing.Point(46, 81);
            this.lblRemoteID.Name = "lblRemoteID";
            this.lblRemoteID.Size = new System.Drawing.Size(110, 20);
            this.lblRemoteID.TabIndex = 6;
            resources.ApplyResources(this.lblRemoteID, "lblRemoteID");
            // 
            // btnBankAcctID
            // 
            this.btnBankAcctID.DBColumn = "SearchBankAcct";
            this.btnBankAcctID.EpiBinding = "ProcParam.SearchBankAcct";
            this.btnBankAcctID.EpiGuid = "eff73ed7-2bbd-40cb-8d93-655f329e4637";
            this.btnBankAcctID.Location = new System.Drawing.Point(32, 27);
            this.btnBankAcctID.Name = "btnBankAcctID";
            this.btnBankAcctID.Size = new System.Drawing.Size(124, 22);
            this.btnBankAcctID.TabIndex = 3;
            resources.ApplyResources(this.btnBankAcctID, "btnBankAcctID");
            this.btnBankAcctID.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // txtBankAcctDesc
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.txtBankAcctDesc.Appearance = appearance5;
            this.txtBankAcctDesc.AutoSize = false;
            this.txtBankAcctDesc.DBColumn = "BankAcctDesc";
            this.txtBankAcctDesc.EpiBinding = "ProcParam.BankAcctDesc";
            this.txtBankAcctDesc.EpiGuid = "72b80303-f07f-4b14-9c35-c8778ba1b117";
            this.txtBankAcctDesc.IsEpiReadOnly = true;
            this.txtBankAcctDesc.Location = new System.Drawing.Point(240, 28);
            this.txtBankAcctDesc.Name = "txtBankAcctDesc";
            this.txtBankAcctDesc.ReadOnly = true;
            this.txtBankAcctDesc.Size = new System.Drawing.Size(222, 21);
            this.txtBankAcctDesc.TabIndex = 5;
            this.txtBankAcctDesc.TabStop = false;
            // 
            // txtBankAcctID
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.txtBankAcctID.Appearance = appearance6;
            this.txtBankAcctID.AutoSize = false;
            this.txtBankAcctID.DBColumn = "BankAcctID";
            this.txtBankAcctID.EpiBinding = "ProcParam.BankAcctID";
            this.txtBankAcctID.EpiGuid = "033138ec-7714-4e91-8874-f1d455e49b16";
            this.txtBankAcctID.EpiLabel = "btnBankAcctID";
            this.txtBankAcctID.EpiRequired = true;
            this.txtBankAcctID.Location = new System.Drawing.Point(162, 28);
            this.txtBankAcctID.Name = "txtBankAcctID";
            this.txtBankAcctID.Size = new System.Drawing.Size(72, 21);
            this.txtBankAcctID.TabIndex = 4;
            // 
            // lblEI
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblEI.Appearance = appearance7;
            this.lblEI.EpiGuid = "6d7e8cc9-89b1-492f-bad8-cf3ddeafbf46";
            this.lblEI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEI.Location = new System.Drawing.Point(38, 57);
            this.lblEI.Name = "lblEI";
            this.lblEI.Size = new System.Drawing.Size(118, 20);
            this.lblEI.TabIndex = 1;
            resources.ApplyResources(this.lblEI, "lblEI");
            // 
            // cboEI
            // 
            this.cboEI.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboEI.DBColumn = "EFTHeadUID";
            this.cboEI.DescColumnName = "EFTHeadName";
            cboEIBand.ColHeadersVisible = false;
            cboEIBand.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            cboEIBand.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboEI.DisplayLayout.BandsSerializer.Add(cboEIBand);
            this.cboEI.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboEI.EpiAltSearchMethod = null;
            this.cboEI.EpiBinding = "ProcParam.EFTHeadUID";
            this.cboEI.EpiFiltersAppend = new string[] {
        "Type = 30"};
            this.cboEI.EpiGuid = "e1992b4f-29f9-44e3-98df-0e7c679fca8f";
            this.cboEI.EpiHiddenColumnsAppend = new string[] {
        "Type"};
            this.cboEI.EpiLabel = "lblEI";
            this.cboEI.EpiRequired = true;
            this.cboEI.Location = new System.Drawing.Point(162, 55);
            this.cboEI.Name = "cboEI";
            this.cboEI.Size = new System.Drawing.Size(302, 22);
            this.cboEI.TabIndex = 2;
            // 
            // grpSched
            // 
            this.grpSched.Controls.Add(this.lblRecurring);
            this.grpSched.Controls.Add(this.lblShedule);
            this.grpSched.Controls.Add(this.cboSchedule);
            this.grpSched.Controls.Add(this.chkRecurring);
            this.grpSched.EpiGuid = "e8da209d-fcf0-4d8b-8735-8ecdf56c7cfe";
            this.grpSched.Location = new System.Drawing.Point(6, 289);
            this.grpSched.Name = "grpSched";
            this.grpSched.Size = new System.Drawing.Size(585, 47);
            this.grpSched.TabIndex = 22;
            // 
            // lblRecurring
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.lblRecurring.Appearance = appearance8;
            this.lblRecurring.EpiGuid = "983e44b1-30f9-4977-94e0-aba8991fb86e";
            this.lblRecurring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblRecurring.Location = new System.Drawing.Point(396, 14);
            this.lblRecurring.Name = "lblRecurring";
            this.lblRecurring.Size = new System.Drawing.Size(80, 16);
            this.lblRecurring.TabIndex = 26;
            resources.ApplyResources(this.lblRecurring, "lblRecurring");
            // 
            // lblShedule
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.lblShedule.Appearance = appearance9;
            this.lblShedule.EpiGuid = "12b81853-3295-4654-ae39-e1904a034b44";
            this.lblShedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblShedule.Location = new System.Drawing.Point(66, 14);
            this.lblShedule.Name = "lblShedule";
            this.lblShedule.Size = new System.Drawing.Size(88, 20);
            this.lblShedule.TabIndex = 23;
            resources.ApplyResources(this.lblShedule, "lblShedule");
            // 
            // cboSchedule
            // 
            this.cboSchedule.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cboSchedule.DBColumn = "AgentSchedNum";
            cboScheduleBand.ColHeadersVisible = false;
            cboScheduleBand.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            cboScheduleBand.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboSchedule.DisplayLayout.BandsSerializer.Add(cboScheduleBand);
            this.cboSchedule.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboSchedule.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboSchedule.EpiBinding = "ProcParam.AgentSchedNum";
            this.cboSchedule.EpiGuid = "a2447d43-9fd1-44ac-b8a5-784d7c478738";
            this.cboSchedule.EpiLabel = "lblShedule";
            this.cboSchedule.Location = new System.Drawing.Point(162, 14);
            this.cboSchedule.Name = "cboSchedule";
            this.cboSchedule.RetrieveOnActivate = false;
            this.cboSchedule.Size = new System.Drawing.Size(208, 22);
            this.cboSchedule.TabIndex = 24;
            // 
            // chkRecurring
            // 
            this.chkRecurring.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkRecurring.DBColumn = "RecurringTask";
            this.chkRecurring.EpiBinding = "ProcParam.RecurringTask";
            this.chkRecurring.EpiGuid = "d9e6f1b1-f581-418a-ab73-15e7fffe25c9";
            this.chkRecurring.EpiLabel = "lblRecurring";
            this.chkRecurring.Location = new System.Drawing.Point(378, 15);
            this.chkRecurring.Name = "chkRecurring";
            this.chkRecurring.Size = new System.Drawing.Size(16, 16);
            this.chkRecurring.TabIndex = 25;
            // 
            // txtOutFile
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.txtOutFile.Appearance = appearance10;
            this.txtOutFile.AutoSize = false;
            this.txtOutFile.DBColumn = "OutputFileNameDisplay";
            this.txtOutFile.EpiBinding = "ProcParam.OutputFileNameDisplay";
            this.txtOutFile.EpiGuid = "a6c8292d-3959-4e3c-ac37-f9cddacc06e1";
            this.txtOutFile.EpiLabel = "btnOutFile";
            this.txtOutFile.IsEpiReadOnly = true;
            this.txtOutFile.Location = new System.Drawing.Point(162, 20);
            this.txtOutFile.Name = "txtOutFile";
            this.txtOutFile.ReadOnly = true;
            this.txtOutFile.Size = new System.Drawing.Size(406, 21);
            this.txtOutFile.TabIndex = 21;
            this.txtOutFile.TabStop = false;
            // 
            // grpOutputFile
            // 
            this.grpOutputFile.Controls.Add(this.btnOutFile);
            this.grpOutputFile.Controls.Add(this.txtOutFile);
            this.grpOutputFile.EpiGuid = "a9b88a46-be37-4f41-b377-a929ae01005f";
            this.grpOutputFile.Location = new System.Drawing.Point(6, 229);
            this.grpOutputFile.Name = "grpOutputFile";
            this.grpOutputFile.Size = new System.Drawing.Size(585, 54);
            this.grpOutputFile.TabIndex = 19;
            resources.ApplyResources(this.grpOutputFile, "grpOutputFile");
            // 
            // btnOutFile
            // 
            this.btnOutFile.DBColumn = "OutputFileSearch";
            this.btnOutFile.EpiBinding = "ProcParam.OutputFileSearch";
            this.btnOutFile.EpiGuid = "667edf23-dfc1-44f0-9255-34319ad39bb1";
            this.btnOutFile.Location = new System.Drawing.Point(52, 19);
            this.btnOutFile.Name = "btnOutFile";
            this.btnOutFile.Size = new System.Drawing.Size(104, 22);
            this.btnOutFile.TabIndex = 20;
            resources.ApplyResources(this.btnOutFile, "btnOutFile");
            this.btnOutFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // grpFilterSummary
            // 
            this.grpFilterSummary.Controls.Add(this.numToCheck);
            this.grpFilterSummary.Controls.Add(this.numFromCheck);
            this.grpFilterSummary.Controls.Add(this.dteEndDate);
            this.grpFilterSummary.Controls.Add(this.dteBeginDate);
            this.grpFilterSummary.Controls.Add(this.lblEndDate);
            this.grpFilterSummary.Controls.Add(this.lblBeginDate);
            this.grpFilterSummary.Controls.Add(this.lblToCheck);
            this.grpFilterSummary.Controls.Add(this.lblFromCheck);
            this.grpFilterSummary.EpiGuid = "df4596fd-bd93-4864-b0a3-638a5263e988";
            this.grpFilterSummary.Location = new System.Drawing.Point(6, 145);
            this.grpFilterSummary.Name = "grpFilterSummary";
            this.grpFilterSummary.Size = new System.Drawing.Size(585, 78);
            this.grpFilterSummary.TabIndex = 10;
            resources.ApplyResources(this.grpFilterSummary, "grpFilterSummary");
            // 
            // numToCheck
            // 
            this.numToCheck.AlwaysInEditMode = true;
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.numToCheck.Appearance = appearance11;
            this.numToCheck.DBColumn = "ToCheckNum";
            this.numToCheck.EpiBinding = "ProcParam.ToCheckNum";
            this.numToCheck.EpiGuid = "e2ed14a0-459d-4a12-b414-7f586b6f69b8";
            this.numToCheck.EpiLabel = "lblToCheck";
            this.numToCheck.Location = new System.Drawing.Point(468, 47);
            this.numToCheck.MaskInput = "-nnnnnnnnnnnnnnn";
            this.numToCheck.Name = "numToCheck";
            this.numToCheck.Nullable = true;
            this.numToCheck.PromptChar = ' ';
            this.numToCheck.Size = new System.Drawing.Size(100, 21);
            this.numToCheck.TabIndex = 24;
            // 
            // numFromCheck
            // 
            this.numFromCheck.AlwaysInEditMode = true;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.numFromCheck.Appearance = appearance12;
            this.numFromCheck.DBColumn = "FromCheckNum";
            this.numFromCheck.EpiBinding = "ProcParam.FromCheckNum";
            this.numFromCheck.EpiGuid = "fa8c2cc5-b358-47e3-8bee-f183d33f5ec7";
            this.numFromCheck.EpiLabel = "lblFromCheck";
            this.numFromCheck.Location = new System.Drawing.Point(468, 23);
            this.numFromCheck.MaskInput = "-nnnnnnnnnnnnnnn";
            this.numFromCheck.Name = "numFromCheck";
            this.numFromCheck.Nullable = true;
            this.numFromCheck.PromptChar = ' ';
            this.numFromCheck.Size = new System.Drawing.Size(100, 21);
            this.numFromCheck.TabIndex = 23;
            // 
            // dteEndDate
            // 
            this.dteEndDate.BackColor = System.Drawing.Color.Transparent;
            this.dteEndDate.DBColumn = null;
            this.dteEndDate.EpiBinding = "ProcParam.EndDate";
            this.dteEndDate.EpiBindingToken = "ProcParam.EndDateToken";
            this.dteEndDate.EpiGuid = "0cf9671e-5b1d-41a6-8007-4131ef46dd63";
            this.dteEndDate.EpiLabel = "lblEndDate";
            this.dteEndDate.IsBackgroundTransparent = true;
            this.dteEndDate.Location = new System.Drawing.Point(127, 48);
            this.dteEndDate.Name = "dteEndDate";
            this.dteEndDate.Size = new System.Drawing.Size(216, 22);
            this.dteEndDate.TabIndex = 14;
            // 
            // dteBeginDate
            // 
            this.dteBeginDate.BackColor = System.Drawing.Color.Transparent;
            this.dteBeginDate.DBColumn = null;
            this.dteBeginDate.EpiBinding = "ProcParam.BeginDate";
            this.dteBeginDate.EpiBindingToken = "ProcParam.BeginDateToken";
            this.dteBeginDate.EpiGuid = "d718b803-8f66-4166-a1f3-c67b0b5bdb73";
            this.dteBeginDate.EpiLabel = "lblBeginDate";
            this.dteBeginDate.EpiRequired = true;
            this.dteBeginDate.EpiShowToken = true;
            this.dteBeginDate.IsBackgroundTransparent = true;
            this.dteBeginDate.Location = new System.Drawing.Point(127, 24);
            this.dteBeginDate.Name = "dteBeginDate";
            this.dteBeginDate.Size = new System.Drawing.Size(216, 22);
            this.dteBeginDate.TabIndex = 12;
            // 
            // lblEndDate
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.lblEndDate.Appearance = appearance13;
            this.lblEndDate.EpiGuid = "798fab84-d069-49b5-8a88-f5bfd2b08084";
            this.lblEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEndDate.Location = new System.Drawing.Point(20, 48);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(102, 20);
            this.lblEndDate.TabIndex = 13;
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            // 
            // lblBeginDate
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this.lblBeginDate.Appearance = appearance14;
            this.lblBeginDate.EpiGuid = "02ea5df4-f6b9-44ec-8123-6574f64a1aad";
            this.lblBeginDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBeginDate.Location = new System.Drawing.Point(20, 24);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(102, 20);
            this.lblBeginDate.TabIndex = 11;
            resources.ApplyResources(this.lblBeginDate, "lblBeginDate");
            // 
            // lblToCheck
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this.lblToCheck.Appearance = appearance15;
            this.lblToCheck.EpiGuid = "19c97516-c283-4861-99a6-9a71cfceb4bc";
            this.lblToCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblToCheck.Location = new System.Drawing.Point(347, 48);
            this.lblToCheck.Name = "lblToCheck";
            this.lblToCheck.Size = new System.Drawing.Size(115, 20);
            this.lblToCheck.TabIndex = 17;
            resources.ApplyResources(this.lblToCheck, "lblToCheck");
            // 
            // lblFromCheck
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this.lblFromCheck.Appearance = appearance16;
            this.lblFromCheck.EpiGuid = "4a3ecbdf-ed4c-417f-b1f9-c3cfaa639a77";
            this.lblFromCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFromCheck.Location = new System.Drawing.Point(349, 25);
            this.lblFromCheck.Name = "lblFromCheck";
            this.lblFromCheck.Size = new System.Drawing.Size(115, 20);
            this.lblFromCheck.TabIndex = 15;
            resources.ApplyResources(this.lblFromCheck, "lblFromCheck");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpFilterSummary);
            this.Controls.Add(this.grpOutputFile);
            this.Controls.Add(this.grpSched);
            this.Controls.Add(this.grpPositivePay);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(600, 346);
            this.Controls.SetChildIndex(this.grpPositivePay, 0);
            this.Controls.SetChildIndex(this.grpSched, 0);
            this.Controls.SetChildIndex(this.grpOutputFile, 0);
            this.Controls.SetChildIndex(this.grpFilterSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpPositivePay)).EndInit();
            this.grpPositivePay.ResumeLayout(false);
            this.grpPositivePay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankAcctDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankAcctID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSched)).EndInit();
            this.grpSched.ResumeLayout(false);
            this.grpSched.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecurring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOutputFile)).EndInit();
            this.grpOutputFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFilterSummary)).EndInit();
            this.grpFilterSummary.ResumeLayout(false);
            this.grpFilterSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numToCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFromCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
