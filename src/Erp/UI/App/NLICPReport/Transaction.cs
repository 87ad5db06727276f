using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

using Ice.Lib;
using Ice.Lib.Customization;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using Erp.UI.Lib;
using Ice.Core;
using Ice.Lib.Searches;
using Erp.Adapters;
using Ice.Lib.Customization.UserControl;

namespace Erp.UI.App.NLICPReport
{
    /// <summary>
    /// Single-view transaction for the ICP report. It wires the adapter, the export helper and the
    /// toolbar state, and reacts to changes in range columns.
    /// </summary>
    public class Transaction : Ice.Lib.Framework.EpiSingleViewTransaction, IEpiTransactionExport, IEpiTranBehavior
    {
        private NLICPReportAdapter adapter;
        private ExportFileHelper efh;
        public CultureInfo currentCulture;
        private EpiDataView attachView;
        
        private Infragistics.Win.UltraWinToolbars.RootToolsCollection tc;
        public Infragistics.Win.UltraWinToolbars.RootToolsCollection TC
        {
            get { return this.tc;}
            set { tc = value; }
        }
        
        public bool Submitted
        {
            // Returns false when there is no current row, and the setter does nothing then, so
            // toolbar logic can read it before any report is loaded.
            get { return (view.HasRow && view.Row > -1) ? (bool)view.dataView[view.Row]["Submitted"] : false; }
            set { if (view.HasRow && view.Row > -1) { view.dataView[view.Row]["Submitted"] = value; } }
        }

        public bool Posted
        {
            get { return (view.HasRow && view.Row > -1) ? (bool)view.dataView[view.Row]["Posted"] : false; }
            set { if (view.HasRow && view.Row > -1) { view.dataView[view.Row]["Posted"] = value; } }
        }

        public string ReportID
        {
            // Returns empty when the table has no rows. Callers pass this straight to the adapter
            // as the report key.
            get { return (view.dataView.Table.Rows.Count > 0) ? view.dataView[view.Row]["ReportID"].ToString() : string.Empty; }
        }

        public string OutputFile
        {
            get { return (view.dataView.Table.Rows.Count > 0) ? view.dataView[view.Row]["OutputFile"].ToString() : string.Empty; }
        }

        public string CurrencyCode
        {
            get { return (view.dataView.Table.Rows.Count > 0) ? view.dataView[view.Row]["CurrencyCode"].ToString() : string.Empty; }
        }

        private string attachErrMessage = string.Empty;

		#region Constructor

		public Transaction(object Sender) : base(Sender)
		{
        }

		#endregion

		#region TransactionLoad
		public override void TransactionLoad()
		{
            // create instance of our adapter
            adapter = new NLICPReportAdapter(this);
            // call our adapter's BOConnect() function
            adapter.BOConnect();

            // Instantiate the ExportFileHelper that allows the data adapter to access the client side file interface
            efh = new ExportFileHelper(this);

            // bind our view data table to our view data source
            view.dataView = new DataView(adapter.NLICPReportData.NLICPReport);
            // add our primary and only view to the transaction, and give it the name
            // of "NLICPReport" so we know how to refer to it throughout the rest of our code
            this.Add("NLICPReport", view);

            // The attachment view is looked up by name. ResetPost uses it to remove the attachment
            // that points at the generated file.
            attachView = (EpiDataView)this.EpiDataViews["AutoAttachNLICPReport"];
            
            // hook the view data event
            view.EpiViewNotification += new Ice.Lib.Framework.EpiViewNotification(view_EpiViewNotification);
            // listen for NLICPReport column "ColumnChanged" events
            adapter.NLICPReportData.NLICPReport.ColumnChanged += NLICPReport_ColumnChanged;
            efh.FileTransferComplete += new FileTransferCompleteHandler(FileTransferCompleted);
            
            setupRowRules();

            // The format culture comes from the session, not the machine, so values follow the
            // user's configured format.
            currentCulture = new CultureInfo(CoreSession.FormatCultureName);

            // Export and send tracking columns are filled by the server side, so their controls
            // are made read-only regardless of row rules.
            adapter.NLICPReportData.NLICPReport.Columns["LastExportedDate"].ExtendedProperties["ReadOnly"] = true;
            adapter.NLICPReportData.NLICPReport.Columns["LastExportedBy"].ExtendedProperties["ReadOnly"] = true;
            adapter.NLICPReportData.NLICPReport.Columns["LastSentDate"].ExtendedProperties["ReadOnly"] = true;
            adapter.NLICPReportData.NLICPReport.Columns["LastSentBy"].ExtendedProperties["ReadOnly"] = true;
            adapter.NLICPReportData.NLICPReport.Columns["SentStatus"].ExtendedProperties["ReadOnly"] = true;
            adapter.NLICPReportData.NLICPReport.Columns["SentErrorMessage"].ExtendedProperties["ReadOnly"] = true;
        }

        /// <summary>
        /// setupRowRules
        /// </summary>
        private void setupRowRules()
        {
            // While Submitted is false, its control is read-only. The flag is changed only through
            // the submit and set-submitted actions.
            Ice.Lib.ExtendedProps.RowRule rule = new Ice.Lib.ExtendedProps.RowRule(
                "Submitted",       // Name of column to evaluate
                Ice.Lib.ExtendedProps.RuleCondition.Equals, // condition to evaluate value against
                false);              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                this,                                  // Point to instance of this transaction, this is mandatory so our internal code knows about the change
                    "NLICPReport.Submitted",            // Binding prefix for control (e.g. if your textbox is bound to OrderNum, enter "OrderHed.OrderNum"
                    Ice.Lib.ExtendedProps.SettingStyle.ReadOnly            // Pass the desired setting style (enabled, disabled, hideand invisible)
                    )
            );

            view.AddRowRule(rule);

            // Back-item start date only applies when back items are included.
            rule = new Ice.Lib.ExtendedProps.RowRule(
                "IncludeBackItems",       // Name of column to evaluate
                Ice.Lib.ExtendedProps.RuleCondition.Equals, // condition to evaluate value against
                false);              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                this,                                  // Point to instance of this transaction, this is mandatory so our internal code knows about the change
                    "NLICPReport.StartDateBackItems",            // Binding prefix for control (e.g. if your textbox is bound to OrderNum, enter "OrderHed.OrderNum"
                    Ice.Lib.ExtendedProps.SettingStyle.Disabled            // Pass the desired setting style (enabled, disabled, hideand invisible)
                    )
            );

            view.AddRowRule(rule);

            // Range option "P" selects the fiscal-period range, so the explicit date fields are
            // disabled.
            rule = new Ice.Lib.ExtendedProps.RowRule(
                "RangeOption",       // Name of column to evaluate
                Ice.Lib.ExtendedProps.RuleCondition.Equals, // condition to evaluate value against
                "P");              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(       // Use this to only associate one control with the rule
                this,                                  // Point to instance of this transaction, this is mandatory so our internal code knows about the change
                    "NLICPReport.DateFrom",            // Binding prefix for control (e.g. if your textbox is bound to OrderNum, enter "OrderHed.OrderNum"
                    Ice.Lib.ExtendedProps.SettingStyle.Disabled            // Pass the desired setting style (enabled, disabled, hideand invisible)
                    )
            );
            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.DateTo", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );

            view.AddRowRule(rule);

            // Any other range option selects the date range, so all fiscal year and period fields
            // are disabled. Together with the previous rule, only one range source is ever
            // editable.
            rule = new Ice.Lib.ExtendedProps.RowRule(
                "RangeOption",       // Name of column to evaluate
                Ice.Lib.ExtendedProps.RuleCondition.NotEqual, // condition to evaluate value against
                "P");              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(       // Use this to only associate one control with the rule
                this,                                  // Point to instance of this transaction, this is mandatory so our internal code knows about the change
                    "NLICPReport.FiscalYear",            // Binding prefix for control (e.g. if your textbox is bound to OrderNum, enter "OrderHed.OrderNum"
                    Ice.Lib.ExtendedProps.SettingStyle.Disabled            // Pass the desired setting style (enabled, disabled, hideand invisible)
                    )
            );
            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.FiscalYearSuffix", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );
            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.StartFiscalPeriod", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );
            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.EndFiscalPeriod", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );

            view.AddRowRule(rule);

            // Any non-empty range type fixes the end of the range, so end period and end date are
            // not entered by hand.
            rule = new Ice.Lib.ExtendedProps.RowRule(
                    "RangeType",       // Name of column to evaluate
                    Ice.Lib.ExtendedProps.RuleCondition.NotEqual, // condition to evaluate value against
                    "");              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(       // Use this to only associate one control with the rule
                this,                                  // Point to instance of this transaction, this is mandatory so our internal code knows about the change
                    "NLICPReport.EndFiscalPeriod",            // Binding prefix for control (e.g. if your textbox is bound to OrderNum, enter "OrderHed.OrderNum"
                    Ice.Lib.ExtendedProps.SettingStyle.Disabled            // Pass the desired setting style (enabled, disabled, hideand invisible)
                    )
            );
            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.DateTo", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );

            view.AddRowRule(rule);

            // Range type "Y" also fixes the start period, leaving only the fiscal year to choose.
            rule = new Ice.Lib.ExtendedProps.RowRule(
                "RangeType",       // Name of column to evaluate
                Ice.Lib.ExtendedProps.RuleCondition.Equals, // condition to evaluate value against
                "Y");              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.EndFiscalPeriod", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );
            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(
                    this, "NLICPReport.StartFiscalPeriod", Ice.Lib.ExtendedProps.SettingStyle.Disabled)
                    );
            
            view.AddRowRule(rule);
            
            // A posted report becomes read-only as a whole row. It must be reset before it can be
            // edited again.
            rule = new Ice.Lib.ExtendedProps.RowRule(
                "Posted",       // Name of column to evaluate
                Ice.Lib.ExtendedProps.RuleCondition.Equals, // condition to evaluate value against
                true);              // value to evaluate

            rule.AddAction(
                Ice.Lib.ExtendedProps.RuleAction.DisableRow(
                this,                                  // Point to instance of this transaction, this is mandatory so our internal code knows about the change
                    "NLICPReport"            // Binding prefix for control (e.g. if your textbox is bound to OrderNum, enter "OrderHed.OrderNum"
                )
            );

            view.AddRowRule(rule);
        }

        #endregion

        #region ButtonClick

        protected override void OnButtonClick(string EpiBinding)
        {
            if (EpiBinding == "NLICPReport.Search")
            {
                SearchOptions so = new SearchOptions(SearchMode.Auto);
                // Search results are loaded as full rows into the dataset.
                so.DataSetMode = DataSetMode.RowsDataSet;
                base.OnInvokeSearch(so);
                return;
            }

            // Launch Save As dialog for the output file.
            if(EpiBinding == "NLICPReport.OutputFileSearch")
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = EpiString.GetString("ExportFile");
                sfd.AddExtension = true;
                sfd.RestoreDirectory = true;
                sfd.DefaultExt = "xml";
                sfd.Filter = "ICP Report (*.xml)|*.xml|All files (*.*)|*.*";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The edit is committed before notifying. The Initialize notification makes
                    // bound controls reread the row and show the chosen path.
                    view.dataView[view.Row].BeginEdit();

                    switch (EpiBinding)
                    {
                        case "NLICPReport.OutputFileSearch":
                            view.dataView[view.Row]["OutputFile"] = sfd.FileName;
                            break;
                        default:
                            break;
                    }

                    view.dataView[view.Row].EndEdit();
                    view.Notify(new EpiNotifyArgs(this, view.Row, EpiTransaction.NotifyType.Initialize));
                }

            }
        }

        #endregion

        #region Add/Update/Delete/Search

        protected override void GetNew()
        {
            // Tell the adapter to call its "GetNew()" function
            adapter.GetNewNLICPReport();
        }

        protected override void Update()
        {
            // tell the adapter to call its "Update()" function
            adapter.Update();
        }

        protected override void InvokeSearch(SearchOptions o)
        {
            base.SearchResult = adapter.InvokeSearch(o);
        }

        protected override void GetByID(string s)
        {
            // execute the adapter method
            adapter.GetByID(s);
        }

        protected override void Delete(DataRow dr)
        {
            // execute adapter's runtime function
            adapter.Delete(dr);
        }
        #endregion

        #region Transaction override methods

        /// <summary>
        /// The menu state is refreshed before the adapter data is cleared. At that point the view
        /// count is usually zero, which disables the report tools.
        /// </summary>
        protected override void ClearDataSets()
        {
            // call our base class' ClearDataSets()
            base.ClearDataSets();
            // refresh the toolbar state
            this.MenuStateRefresh();
            // clear any data adapter data
            adapter.ClearData();
            // clear the list of BO-provided values to pick from
            adapter.ClearList();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // de-register our event hooks (IMPORTANT to avoid memory leaks!)
                    efh.FileTransferComplete -= new FileTransferCompleteHandler(FileTransferCompleted);
                    view.EpiViewNotification -= new EpiViewNotification(view_EpiViewNotification);
                    adapter.NLICPReportData.NLICPReport.ColumnChanged -= NLICPReport_ColumnChanged;
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + Name);
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Data View Events

        private void NLICPReport_ColumnChanged(object sender, DataColumnChangeEventArgs ea)
        {
            // Commits the pending edit first so the adapter sees the new value when it
            // recalculates.
            ea.Row.EndEdit();

            // Refresh dates and periods when a range related column changes
            switch (ea.Column.ColumnName)
            {
                case "FiscalYear":
                case "StartFiscalPeriod":
                case "EndFiscalPeriod":
                case "DateFrom":
                case "DateTo":
                case "RangeType":
                case "RangeOption":
                    // Skipped while TransChangeData is set, so column writes made during a data
                    // change do not start another refresh of dates and periods.
                    if (!TransChangeData)
                    {
                        view.dataView[view.Row].EndEdit();
                        adapter.RefreshDatesAndPeriods();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enables toolbar tools from the current row's state. It does nothing until the toolbar
        /// collection has been assigned.
        /// </summary>
        private void MenuStateRefresh()
        {
            if (tc == null)
                return;

            // With no rows every report action is disabled. The early return leaves DeleteTool as
            // it was.
            if (this.view.dataView.Count == 0)
            {
                this.tc["PostTool"].SharedProps.Enabled = false;
                this.tc["SubmitTool"].SharedProps.Enabled = false;
                this.tc["SetSubmittedTool"].SharedProps.Enabled = false;
                this.tc["ResetTool"].SharedProps.Enabled = false;
                this.tc["PrintICPReportTool"].SharedProps.Enabled = false;
                this.tc["ExportTool"].SharedProps.Enabled = false;

                return;
            }

            // Without a currency code the report cannot be posted or submitted.
            if (string.IsNullOrEmpty(CurrencyCode))
            {
                this.tc["PostTool"].SharedProps.Enabled = false;
                this.tc["SubmitTool"].SharedProps.Enabled = false;
                this.tc["SetSubmittedTool"].SharedProps.Enabled = false;
            }
            else
            {
                this.tc["PostTool"].SharedProps.Enabled = !Posted;
                // Submit and set-submitted are only offered after posting and before submission.
                // Reset follows the same rule, so a submitted report cannot be reset.
                this.tc["SubmitTool"].SharedProps.Enabled = !Submitted && Posted;
                this.tc["SetSubmittedTool"].SharedProps.Enabled = !Submitted && Posted;
            }

            this.tc["ResetTool"].SharedProps.Enabled = !Submitted && Posted;
            this.tc["PrintICPReportTool"].SharedProps.Enabled = true;
            this.tc["ExportTool"].SharedProps.Enabled = !Posted;
            this.tc["DeleteTool"].SharedProps.Enabled = !Posted;
        }

        private void view_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
        {
            this.MenuStateRefresh();
        }
        #endregion

        #region Export File Events

        public void GenExportFile()
        {
            try
            {
                // Only the folder of the chosen output file is used as the client copy
                // destination. It is checked before any server work starts.
                string clientFilePath = Path.GetDirectoryName(OutputFile);

                if (!Directory.Exists(clientFilePath))
                {
                    EpiMessageBox.Show(
                        EpiString.GetString("OutputDirectoryDoesNotExist"),
                        EpiString.GetString("GenFile_Caption"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    return;
                }

                PushStatusText(EpiString.GetString("processingData"), true);

                // Generate the export file, and return the name of the server side file.
                // This file name will be used throughout the rest of the file transfer process
                string serverFile;
                try
                {
                    serverFile = adapter.GenExportFile(ReportID, OutputFile, ref attachErrMessage);
                }
                finally
                {
                    PopStatus();
                }

                // If no server file name comes back, nothing is copied and no completion message
                // appears.
                if (!string.IsNullOrEmpty(serverFile))
                {
                    // Client side path is the destination path
                    efh.ClientPath = clientFilePath;
                    efh.ExportFileList = new List<string>(new string[] { serverFile });
                    // The helper's own message is suppressed because FileTransferCompleted shows
                    // either the warning or the success text.
                    efh.DisplayMessage = false;
                    efh.StartExport();
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the exception is rethrown, so the caller still sees the
                // failure.
                EpiMessageBox.Show(ex.Message + "\n" + EpiString.GetString("GenFile_UnsuccessText"));
                throw;
            }
        }

        private void FileTransferCompleted(object sender, EventArgs e)
        {
            // A non-empty attachErrMessage means the file was produced but attaching it reported a
            // problem. It is shown as a warning instead of success.
            if (!String.IsNullOrEmpty(attachErrMessage))
            {
                EpiMessageBox.Show(
                    attachErrMessage,
                    EpiString.GetString("GenFile_WarningCaption"),
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning
                );
            }
            else
            {
                EpiMessageBox.Show(
                    EpiString.GetString("GenFile_SuccessText"),
                    EpiString.GetString("GenFile_Caption"),
                    MessageBoxButtons.OK
                );
            }


            // Reloads the report so the export tracking columns and attachments reflect the server
            // state.
            OnRefresh();
        }

        /// <summary>
        /// ExportFile will be called by the ExportFileHelper once the files are copied from the server to the client.
        /// </summary>
        /// <param name="ServerExportPath"></param>
        /// <param name="ExportFileList"></param>
        public void ExportFile(string ServerExportPath, List<string> ExportFileList)
        {
        }

        public void ResetPost()
        {
            // Local cleanup and refresh happen only when the server reports the reset succeeded.
            if (adapter.ResetPost(ReportID))
            {
                // Clean up File Attachment File References
                if (attachView.HasRow && attachView.Row > -1)
                {
                    foreach (DataRow dr in attachView.dataView.Table.Rows)
                    {
                        // Attachments are matched by file name alone, ignoring folders. Only the
                        // first match is removed because of the break.
                        if (Path.GetFileName(dr["FileName"].ToString()) == Path.GetFileName(OutputFile))
                        {
                            dr.Delete();
                            // Accepting changes drops the deleted attachment row locally, so the
                            // following refresh does not try to save it as a deletion.
                            this.adapter.NLICPReportData.AcceptChanges();
                            break;
                        }
                    }
                }
                OnRefresh();
            }
        }

        public bool CanDeleteGenFileAttachment(EpiDataView view, int row)
        {
            // While the report is posted, the attachment whose file name matches the output file
            // cannot be deleted. Other attachments and unposted reports are allowed.
            if (Posted && Path.GetFileName(view.dataView[row]["FileName"].ToString()) == Path.GetFileName(OutputFile))
            {
                EpiMessageBox.Show(
                    EpiString.GetString("AttchFileCantBeDeleted"), 
                    EpiString.GetString("DeletingAttch"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
                );
                return false;
            }

            return true;
        }

        public void SetManuallySubmitted()
        {
            // Refreshes only when the server accepted the change, so the Submitted flag and
            // toolbar come from reloaded data.
            if (adapter.SetManuallySubmitted(ReportID))
                OnRefresh();
        }

        #endregion

        #region IEpiTranBehavior Members

        /// <summary>
        /// Explicit interface members forward to the transaction's own members so the helper can
        /// use the form, status bar and session.
        /// </summary>
        EpiBaseForm IEpiTranBehavior.EpiBaseForm
        {
            get
            {
                return this.EpiBaseForm;
            }
            set
            {
                this.EpiBaseForm = value;
            }
        }

        void IEpiTranBehavior.PushStatusText(string text, bool hourGlass)
        {
            this.PushStatusText(text, hourGlass);
        }
        void IEpiTranBehavior.PopStatus()
        {
            this.PopStatus();
        }

        Session IEpiTranBehavior.CoreSession
        {
            get
            {
                return this.CoreSession;
            }
        }

        #endregion
    }
}
