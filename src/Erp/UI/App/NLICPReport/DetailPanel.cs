/*
 * Builds a report-range entry panel with two groups: a header holding the report ID, search
 * button, description and two hidden status shapes, and a range group of combos, fiscal year and
 * period boxes, date editors and a back-dated-items checkbox. Each input binds through EpiBinding
 * to a NLICPReport column, and EpiLabel links it to its caption.
 */
using System.ComponentModel;
using System.Drawing;

using Ice.Lib.Framework;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;



namespace Erp.UI.App.NLICPReport
{
    public class DetailPanel : EpiBasePanel
    {
        /// <summary>
        /// Bound to NLICPReport.Search and marked as a key field like txtCode, but skipped by Tab.
        /// </summary>
        public Ice.Lib.Framework.EpiButton btnCode;
        public Ice.Lib.Framework.EpiTextBox txtCode;
        private Ice.Lib.Framework.EpiGroupBox groupBox1;
        public Ice.Lib.Framework.EpiTextBox txtDescription;
        private Ice.Lib.Framework.EpiGroupBox grpReportRange;
        private Ice.Lib.Framework.EpiLabel lblRangeType;
        private Ice.Lib.Framework.EpiGroupBox grpReport;
        private Ice.Lib.Framework.EpiUltraCombo cmbRangeType;
        private Ice.Lib.Framework.EpiLabel lblPeriodTo;
        private Ice.Lib.Framework.EpiTextBox txtPeriodTo;
        private Ice.Lib.Framework.EpiTextBox txtPeriod;
        private Ice.Lib.Framework.EpiLabel lblPeriod;
        private Ice.Lib.Framework.EpiTextBox txtFiscalYearSuffix;
        private Ice.Lib.Framework.EpiTextBox txtFiscalYear;
        private Ice.Lib.Framework.EpiLabel lblYear;
        private Ice.Lib.Framework.EpiUltraCombo cmbRangeBy;
        private Ice.Lib.Framework.EpiLabel lblRangeBy;
        private Ice.Lib.Framework.EpiDateTimeEditor dtTo;
        private Ice.Lib.Framework.EpiDateTimeEditor dtFrom;
        private Ice.Lib.Framework.EpiLabel lblTo;
        private Ice.Lib.Framework.EpiLabel lblFrom;
        private Ice.Lib.Framework.EpiLabel lblIncludeBackDatedItems;
        private Ice.Lib.Framework.EpiCheckBox chkIncludeBackDatedItems;
        private Ice.Lib.Framework.EpiDateTimeEditor dtBackDate;
        private Ice.Lib.Framework.EpiLabel lblBackDate;
        /// <summary>
        /// Both status shapes start hidden; being public, outside code can show them.
        /// </summary>
        public Ice.Lib.Framework.EpiShape shpSubmitted;
        public Ice.Lib.Framework.EpiShape shpPosted;
        private Ice.Lib.Framework.EpiLabel lblDescription;
        private System.ComponentModel.IContainer components;

        public DetailPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are wrapped in BeginInit and SuspendLayout before setup and released afterward,
        /// so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.btnCode = new Ice.Lib.Framework.EpiButton();
            this.txtCode = new Ice.Lib.Framework.EpiTextBox();
            this.groupBox1 = new Ice.Lib.Framework.EpiGroupBox();
            this.grpReport = new Ice.Lib.Framework.EpiGroupBox();
            this.shpSubmitted = new Ice.Lib.Framework.EpiShape();
            this.shpPosted = new Ice.Lib.Framework.EpiShape();
            this.lblDescription = new Ice.Lib.Framework.EpiLabel();
            this.txtDescription = new Ice.Lib.Framework.EpiTextBox();
            this.grpReportRange = new Ice.Lib.Framework.EpiGroupBox();
            this.dtBackDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblBackDate = new Ice.Lib.Framework.EpiLabel();
            this.dtTo = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblIncludeBackDatedItems = new Ice.Lib.Framework.EpiLabel();
            this.dtFrom = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.chkIncludeBackDatedItems = new Ice.Lib.Framework.EpiCheckBox();
            this.lblTo = new Ice.Lib.Framework.EpiLabel();
            this.lblFrom = new Ice.Lib.Framework.EpiLabel();
            this.lblPeriodTo = new Ice.Lib.Framework.EpiLabel();
            this.txtPeriodTo = new Ice.Lib.Framework.EpiTextBox();
            this.txtPeriod = new Ice.Lib.Framework.EpiTextBox();
            this.lblPeriod = new Ice.Lib.Framework.EpiLabel();
            this.txtFiscalYearSuffix = new Ice.Lib.Framework.EpiTextBox();
            this.txtFiscalYear = new Ice.Lib.Framework.EpiTextBox();
            this.lblYear = new Ice.Lib.Framework.EpiLabel();
            this.cmbRangeBy = new Ice.Lib.Framework.EpiUltraCombo();
            this.lblRangeBy = new Ice.Lib.Framework.EpiLabel();
            this.cmbRangeType = new Ice.Lib.Framework.EpiUltraCombo();
            this.lblRangeType = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReport)).BeginInit();
            this.grpReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportRange)).BeginInit();
            this.grpReportRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtBackDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeBackDatedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiscalYearSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiscalYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRangeBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRangeType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCode
            // 
            this.btnCode.DBColumn = "Search";
            this.btnCode.EpiBinding = "NLICPReport.Search";
            this.btnCode.EpiGuid = "3b06b8f2-a9d0-44d0-9aa1-4db6ddc60c77";
            this.btnCode.EpiKeyField = true;
            this.btnCode.Location = new System.Drawing.Point(6, 39);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(113, 22);
            this.btnCode.TabIndex = 0;
            this.btnCode.TabStop = false;
            resources.ApplyResources(this.btnCode, "btnCode");
            this.btnCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // txtCode
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtCode.Appearance = appearance1;
            this.txtCode.AutoSize = false;
            this.txtCode.DBColumn = "ReportID";
            this.txtCode.EpiBinding = "NLICPReport.ReportID";
            this.txtCode.EpiGuid = "46567b2e-6bc0-4967-be35-a0ec6843838f";
            this.txtCode.EpiKeyField = true;
            this.txtCode.EpiLabel = "btnCode";
            this.txtCode.Location = new System.Drawing.Point(125, 40);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(132, 20);
            this.txtCode.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.Controls.Add(this.grpReport);
            this.groupBox1.Controls.Add(this.grpReportRange);
            this.groupBox1.EpiGuid = "c205404a-5523-4c79-8a60-d9271a99b21d";
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(497, 303);
            this.groupBox1.TabIndex = 30;
            // 
            // grpReport
            // 
            this.grpReport.Controls.Add(this.shpSubmitted);
            this.grpReport.Controls.Add(this.shpPosted);
            this.grpReport.Controls.Add(this.lblDescription);
            this.grpReport.Controls.Add(this.btnCode);
            this.grpReport.Controls.Add(this.txtDescription);
            this.grpReport.Controls.Add(this.txtCode);
            this.grpReport.EpiGuid = "16f7c224-e59c-45f3-ba67-219d707cb46b";
            this.grpReport.Location = new System.Drawing.Point(3, 3);
            this.grpReport.Name = "grpReport";
            this.grpReport.Size = new System.Drawing.Size(491, 111);
            this.grpReport.TabIndex = 4;
            // 
            // shpSubmitted
            // 
            this.shpSubmitted.DBColumn = null;
            resources.ApplyResources(this.shpSubmitted, "shpSubmitted");
            this.shpSubmitted.EpiGuid = "88f691da-c902-47d0-8ebe-b4a73531ccd4";
            this.shpSubmitted.EpiTransaction = null;
            this.shpSubmitted.Location = new System.Drawing.Point(260, 6);
            this.shpSubmitted.Name = "shpSubmitted";
            this.shpSubmitted.Size = new System.Drawing.Size(108, 21);
            this.shpSubmitted.TabIndex = 9;
            this.shpSubmitted.Visible = false;
            // 
            // shpPosted
            // 
            this.shpPosted.DBColumn = null;
            resources.ApplyResources(this.shpPosted, "shpPosted");
            this.shpPosted.EpiGuid = "6cae9ff7-6ae9-4eb1-8053-3cf2a473c5d9";
            this.shpPosted.EpiTransaction = null;
            this.shpPosted.Location = new System.Drawing.Point(374, 6);
            this.shpPosted.Name = "shpPosted";
            this.shpPosted.Size = new System.Drawing.Size(108, 21);
            this.shpPosted.TabIndex = 8;
            this.shpPosted.Visible = false;
            // 
            // lblDescription
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblDescription.Appearance = appearance2;
            this.lblDescription.EpiGuid = "75b6b92e-37b1-4bd1-a738-414256ba147c";
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDescription.Location = new System.Drawing.Point(6, 67);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(113, 20);
            this.lblDescription.TabIndex = 7;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            // 
            // txtDescription
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.txtDescription.Appearance = appearance3;
            this.txtDescription.AutoSize = false;
            this.txtDescription.DBColumn = "Description";
            this.txtDescription.EpiBinding = "NLICPReport.Description";
            this.txtDescription.EpiGuid = "ca4a1c2d-8a6c-457c-a02a-95f0d376f8c8";
            this.txtDescription.EpiLabel = "lblDescription";
            this.txtDescription.Location = new System.Drawing.Point(125, 67);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(357, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // grpReportRange
            // 
            this.grpReportRange.Controls.Add(this.dtBackDate);
            this.grpReportRange.Controls.Add(this.lblBackDate);
            this.grpReportRange.Controls.Add(this.dtTo);
            this.grpReportRange.Controls.Add(this.lblIncludeBackDatedItems);
            this.grpReportRange.Controls.Add(this.dtFrom);
            this.grpReportRange.Controls.Add(this.chkIncludeBackDatedItems);
            this.grpReportRange.Controls.Add(this.lblTo);
            this.grpReportRange.Controls.Add(this.lblFrom);
            this.grpReportRange.Controls.Add(this.lblPeriodTo);
            this.grpReportRange.Controls.Add(this.txtPeriodTo);
            this.grpReportRange.Controls.Add(this.txtPeriod);
            this.grpReportRange.Controls.Add(this.lblPeriod);
            this.grpReportRange.Controls.Add(this.txtFiscalYearSuffix);
            this.grpReportRange.Controls.Add(this.txtFiscalYear);
            this.grpReportRange.Controls.Add(this.lblYear);
            this.grpReportRange.Controls.Add(this.cmbRangeBy);
            this.grpReportRange.Controls.Add(this.lblRangeBy);
            this.grpReportRange.Controls.Add(this.cmbRangeType);
            this.grpReportRange.Controls.Add(this.lblRangeType);
            this.grpReportRange.EpiGuid = "20bc6040-aaa8-4fd5-a8b6-9ac81cb338d5";
            this.grpReportRange.Location = new System.Drawing.Point(3, 120);
            this.grpReportRange.Name = "grpReportRange";
            this.grpReportRange.Size = new System.Drawing.Size(491, 183);
            this.grpReportRange.TabIndex = 6;
            resources.ApplyResources(this.grpReportRange, "grpReportRange");
            // 
            // dtBackDate
            // 
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtBackDate.Appearance = appearance4;
            this.dtBackDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtBackDate.DBColumn = "StartDateBackItems";
            this.dtBackDate.EpiBinding = "NLICPReport.StartDateBackItems";
            this.dtBackDate.EpiGuid = "44c19d26-c779-4973-a78b-e7a2b2f75e19";
            this.dtBackDate.EpiLabel = "lblBackDate";
            this.dtBackDate.FormatString = "dd-MMM-yy";
            this.dtBackDate.Location = new System.Drawing.Point(157, 152);
            this.dtBackDate.Name = "dtBackDate";
            this.dtBackDate.Size = new System.Drawing.Size(100, 21);
            this.dtBackDate.TabIndex = 20;
            this.dtBackDate.Value = null;
            // 
            // lblBackDate
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblBackDate.Appearance = appearance5;
            this.lblBackDate.EpiGuid = "08c7ceab-771b-42e9-90fa-db740f830f9c";
            this.lblBackDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBackDate.Location = new System.Drawing.Point(9, 152);
            this.lblBackDate.Name = "lblBackDate";
            this.lblBackDate.Size = new System.Drawing.Size(142, 20);
            this.lblBackDate.TabIndex = 13;
            resources.ApplyResources(this.lblBackDate, "lblBackDate");
            // 
            // dtTo
            // 
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtTo.Appearance = appearance6;
            this.dtTo.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtTo.DBColumn = "DateTo";
            this.dtTo.EpiBinding = "NLICPReport.DateTo";
            this.dtTo.EpiGuid = "7411a3e8-efb6-4603-af1f-ede548f9803d";
            this.dtTo.EpiLabel = "lblTo";
            this.dtTo.FormatString = "dd-MMM-yy";
            this.dtTo.Location = new System.Drawing.Point(319, 125);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(100, 21);
            this.dtTo.TabIndex = 19;
            this.dtTo.Value = null;
            // 
            // lblIncludeBackDatedItems
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblIncludeBackDatedItems.Appearance = appearance7;
            this.lblIncludeBackDatedItems.EpiGuid = "12579ebd-6ad4-4c36-8d04-891370e31157";
            this.lblIncludeBackDatedItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIncludeBackDatedItems.Location = new System.Drawing.Point(282, 150);
            this.lblIncludeBackDatedItems.Name = "lblIncludeBackDatedItems";
            this.lblIncludeBackDatedItems.Size = new System.Drawing.Size(197, 20);
            this.lblIncludeBackDatedItems.TabIndex = 12;
            resources.ApplyResources(this.lblIncludeBackDatedItems, "lblIncludeBackDatedItems");
            // 
            // dtFrom
            // 
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtFrom.Appearance = appearance8;
            this.dtFrom.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtFrom.DBColumn = "DateFrom";
            this.dtFrom.EpiBinding = "NLICPReport.DateFrom";
            this.dtFrom.EpiGuid = "151c7c65-8c0d-4efb-9c8f-64a3f3434a46";
            this.dtFrom.EpiLabel = "lblFrom";
            this.dtFrom.FormatString = "dd-MMM-yy";
            this.dtFrom.Location = new System.Drawing.Point(157, 125);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(100, 21);
            this.dtFrom.TabIndex = 18;
            this.dtFrom.Value = null;
            // 
            // chkIncludeBackDatedItems
            // 
            this.chkIncludeBackDatedItems.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkIncludeBackDatedItems.DBColumn = "IncludeBackItems";
            this.chkIncludeBackDatedItems.EpiBinding = "NLICPReport.IncludeBackItems";
            this.chkIncludeBackDatedItems.EpiGuid = "9432b8f7-2d3d-4dca-a06b-3c9c67520cef";
            this.chkIncludeBackDatedItems.EpiLabel = "lblIncludeBackDatedItems";
            this.chkIncludeBackDatedItems.Location = new System.Drawing.Point(263, 153);
            this.chkIncludeBackDatedItems.Name = "chkIncludeBackDatedItems";
            this.chkIncludeBackDatedItems.Size = new System.Drawing.Size(16, 17);
            this.chkIncludeBackDatedItems.TabIndex = 11;
            resources.ApplyResources(this.chkIncludeBackDatedItems, "chkIncludeBackDatedItems");
            // 
            // lblTo
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.lblTo.Appearance = appearance9;
            this.lblTo.EpiGuid = "8e56581d-9180-492d-9060-d1ad28ff82f8";
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTo.Location = new System.Drawing.Point(263, 126);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(50, 20);
            this.lblTo.TabIndex = 17;
            resources.ApplyResources(this.lblTo, "lblTo");
            // 
            // lblFrom
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.lblFrom.Appearance = appearance10;
            this.lblFrom.EpiGuid = "50586af2-aeb7-4675-a427-f32d534988f6";
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFrom.Location = new System.Drawing.Point(6, 127);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(145, 20);
            this.lblFrom.TabIndex = 16;
            resources.ApplyResources(this.lblFrom, "lblFrom");
            // 
            // lblPeriodTo
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.lblPeriodTo.Appearance = appearance11;
            this.lblPeriodTo.EpiGuid = "fd8c16e5-f3af-43b4-967b-baf8a838a6ac";
            this.lblPeriodTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPeriodTo.Location = new System.Drawing.Point(263, 99);
            this.lblPeriodTo.Name = "lblPeriodTo";
            this.lblPeriodTo.Size = new System.Drawing.Size(50, 20);
            this.lblPeriodTo.TabIndex = 15;
            resources.ApplyResources(this.lblPeriodTo, "lblPeriodTo");
            // 
            // txtPeriodTo
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this.txtPeriodTo.Appearance = appearance12;
            this.txtPeriodTo.AutoSize = false;
            this.txtPeriodTo.DBColumn = "EndFiscalPeriod";
            this.txtPeriodTo.EpiBinding = "NLICPReport.EndFiscalPeriod";
            this.txtPeriodTo.EpiGuid = "7572c083-d9be-40cf-aa35-9152beeebb86";
            this.txtPeriodTo.EpiLabel = "lblPeriodTo";
            this.txtPeriodTo.Location = new System.Drawing.Point(319, 99);
            this.txtPeriodTo.Name = "txtPeriodTo";
            this.txtPeriodTo.Size = new System.Drawing.Size(100, 21);
            this.txtPeriodTo.TabIndex = 14;
            // 
            // txtPeriod
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.txtPeriod.Appearance = appearance13;
            this.txtPeriod.AutoSize = false;
            this.txtPeriod.DBColumn = "StartFiscalPeriod";
            this.txtPeriod.EpiBinding = "NLICPReport.StartFiscalPeriod";
            this.txtPeriod.EpiGuid = "41bc0697-6261-45a0-931e-691fff5d6197";
            this.txtPeriod.EpiLabel = "lblPeriod";
            this.txtPeriod.Location = new System.Drawing.Point(157, 99);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(100, 21);
            this.txtPeriod.TabIndex = 13;
            // 
            // lblPeriod
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this.lblPeriod.Appearance = appearance14;
            this.lblPeriod.EpiGuid = "fe984134-5f1a-4781-a6d8-c5d4d3c29999";
            this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPeriod.Location = new System.Drawing.Point(9, 99);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(142, 20);
            this.lblPeriod.TabIndex = 12;
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            // 
            // txtFiscalYearSuffix
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this.txtFiscalYearSuffix.Appearance = appearance15;
            this.txtFiscalYearSuffix.AutoSize = false;
            this.txtFiscalYearSuffix.DBColumn = "FiscalYearSuffix";
            this.txtFiscalYearSuffix.EpiBinding = "NLICPReport.FiscalYearSuffix";
            this.txtFiscalYearSuffix.EpiGuid = "a1ccc627-d194-429b-a3a1-7d154820476d";
            this.txtFiscalYearSuffix.Location = new System.Drawing.Point(319, 75);
            this.txtFiscalYearSuffix.Name = "txtFiscalYearSuffix";
            this.txtFiscalYearSuffix.Size = new System.Drawing.Size(100, 21);
            this.txtFiscalYearSuffix.TabIndex = 11;
            // 
            // txtFiscalYear
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this.txtFiscalYear.Appearance = appearance16;
            this.txtFiscalYear.AutoSize = false;
            this.txtFiscalYear.DBColumn = "FiscalYear";
            this.txtFiscalYear.EpiBinding = "NLICPReport.FiscalYear";
            this.txtFiscalYear.EpiGuid = "ccc4e946-4ee4-4dee-b994-c1e12a3667fc";
            this.txtFiscalYear.EpiLabel = "lblYear";
            this.txtFiscalYear.Location = new System.Drawing.Point(157, 75);
            this.txtFiscalYear.Name = "txtFiscalYear";
            this.txtFiscalYear.Size = new System.Drawing.Size(100, 21);
            this.txtFiscalYear.TabIndex = 10;
            // 
            // lblYear
            // 
            resources.ApplyResources(appearance17, "appearance17");
            this.lblYear.Appearance = appearance17;
            this.lblYear.EpiGuid = "79a0e8a0-2e94-4100-acc4-5b8d6c6a3408";
            this.lblYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblYear.Location = new System.Drawing.Point(9, 75);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(142, 20);
            this.lblYear.TabIndex = 9;
            resources.ApplyResources(this.lblYear, "lblYear");
            // 
            // cmbRangeBy
            // 
            this.cmbRangeBy.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbRangeBy.DBColumn = "RangeOption";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbRangeBy.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbRangeBy.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.cmbRangeBy.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbRangeBy.EpiBinding = "NLICPReport.RangeOption";
            this.cmbRangeBy.EpiFieldName = "RangeOption";
            this.cmbRangeBy.EpiGuid = "67ed7645-4d04-4f09-831a-f98a0eabbb73";
            this.cmbRangeBy.EpiLabel = "lblRangeBy";
            this.cmbRangeBy.EpiTableName = "NLICPReport";
            this.cmbRangeBy.Location = new System.Drawing.Point(157, 47);
            this.cmbRangeBy.Name = "cmbRangeBy";
            this.cmbRangeBy.RetrieveOnActivate = false;
            this.cmbRangeBy.Size = new System.Drawing.Size(262, 22);
            this.cmbRangeBy.TabIndex = 3;
            // 
            // lblRangeBy
            // 
            resources.ApplyResources(appearance18, "appearance18");
            this.lblRangeBy.Appearance = appearance18;
            this.lblRangeBy.EpiGuid = "e94b9fcd-9fa1-49bf-8cbc-9ce45dd876d7";
            this.lblRangeBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblRangeBy.Location = new System.Drawing.Point(9, 45);
            this.lblRangeBy.Name = "lblRangeBy";
            this.lblRangeBy.Size = new System.Drawing.Size(142, 20);
            this.lblRangeBy.TabIndex = 2;
            resources.ApplyResources(this.lblRangeBy, "lblRangeBy");
            // 
            // cmbRangeType
            // 
            this.cmbRangeType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbRangeType.DBColumn = "RangeType";
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbRangeType.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbRangeType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.cmbRangeType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbRangeType.EpiBinding = "NLICPReport.RangeType";
            this.cmbRangeType.EpiFieldName = "RangeType";
            this.cmbRangeType.EpiGuid = "61bc408c-9cee-4f0c-a59d-efde9b7400a9";
            this.cmbRangeType.EpiLabel = "lblRangeType";
            this.cmbRangeType.EpiTableName = "NLICPReport";
            this.cmbRangeType.Location = new System.Drawing.Point(157, 19);
            this.cmbRangeType.Name = "cmbRangeType";
            this.cmbRangeType.RetrieveOnActivate = false;
            this.cmbRangeType.Size = new System.Drawing.Size(262, 22);
            this.cmbRangeType.TabIndex = 1;
            // 
            // lblRangeType
            // 
            resources.ApplyResources(appearance19, "appearance19");
            this.lblRangeType.Appearance = appearance19;
            this.lblRangeType.EpiGuid = "2fc7d711-091d-40c8-9a32-62f0001eadd3";
            this.lblRangeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblRangeType.Location = new System.Drawing.Point(9, 19);
            this.lblRangeType.Name = "lblRangeType";
            this.lblRangeType.Size = new System.Drawing.Size(142, 20);
            this.lblRangeType.TabIndex = 0;
            resources.ApplyResources(this.lblRangeType, "lblRangeType");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(506, 312);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReport)).EndInit();
            this.grpReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportRange)).EndInit();
            this.grpReportRange.ResumeLayout(false);
            this.grpReportRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtBackDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeBackDatedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiscalYearSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiscalYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRangeBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRangeType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
