/*
 * Routes the form's toolbar, grid and key-field events to the shared transaction object, which
 * does the loading, saving, deleting, searching and report actions. Most handlers swallow
 * exceptions, so a failed call leaves the form open and the exception goes no further. Several
 * misc tools call UpdateData first, so pending edits are saved before the print, submit, status,
 * reset or export action runs for the current report ID. Closing the form tries to save and
 * cancels the close if the save fails.
 */
namespace Erp.UI.App.NLICPReport
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
    using Ice.Lib;
	using Ice.Lib.Framework;
	using Ice.Lib.Searches;
    using Infragistics.Win;
	using Infragistics.Win.UltraWinToolbars;
    using Erp.Adapters.NLICPReport;

	public partial class NLICPReportForm : EpiBaseForm
    {
        /// <summary>
        /// Every handler here calls this transaction without a null check, so it must be assigned
        /// before any event fires.
        /// </summary>
        private Transaction trans;

        /// <summary>
        /// Called to get a new row.
        /// </summary>
        ///         
        private void GetNew()
        {
            // A BusinessObjectException from creating the row is swallowed, so callers carry on as
            // if the new row was requested.
            try
            {
                trans.OnGetNew();
            }
            catch (Ice.Common.BusinessObjectException)
            {
            }
        }
		
		/// <summary>
        /// Clicked the New toolbar Button
        /// </summary>
        protected override void OnClickNew()
        {
            try
            {
                GetNew();
                // After the new row, focus goes to the key box if the detail pane is the selected
                // tab, or to the grid's first visible column if the list pane is; both checks run
                // independently.
                if (mainPanel1.baseDockManager.PaneFromControl(mainPanel1.detailPanel1).IsSelectedTab)
                {
                    mainPanel1.detailPanel1.txtCode.Focus();
                }
                if (mainPanel1.baseDockManager.PaneFromControl(mainPanel1.listPanel1).IsSelectedTab)
                {
                    mainPanel1.listPanel1.GrdList.FocusFirstVisibleColumn();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Called to check for changes and save if needed.
        ///  
        /// </summary>
        private void UpdateData()
        {
            try
            {
                trans.OnUpdate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the grid's row insert with getting a new row.
        /// </summary>
        private void beforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // Cancelling stops the grid from adding its own row; the event is recorded first so
            // GetNew runs in the context of a grid insert.
            e.Cancel = true;
            trans.SetCurrentEvent(TransactionEvent.OnBeforeRowInsert);
            GetNew();
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the grid discards pending changes by the same path as the Undo toolbar
            // button.
            if (e.KeyCode == Keys.Escape)
            {
                Undo();
            }
        }

        private void Undo()
        {
            try
            {
                trans.OnUndo();
            }
            catch
            {
            }            
        }


        protected override void OnClickUndo()
        {
            Undo();
        }


        protected override void OnClickSave()
        {
            try
            {
                UpdateData();
            }
            catch
            {
            }
        }

        
        protected override void OnClickDelete()
        {
            try
            {
                trans.OnDelete();
            }
            catch
            {
            }
        }

        protected override void OnClickSearch(SearchOptions options)
        {
            //Setting search mode explicitly to multi mode. If the user search for a row and we will 
			//return more then 1 dataset we will want to get them back to the consumer.
            try
            {
                options.DataSetMode = DataSetMode.MultipleDataSets;
                trans.OnInvokeSearch(options);
            }
            catch
            {
            }
        }


        protected override void OnClickRefresh()
        {
            // Unlike the other toolbar handlers, refresh has no try block, so its exceptions pass
            // to the caller.
            trans.OnRefresh();            
        }


        /// <summary>
        /// Called when one of the Misc buttons are clicked, based on the tool key
        /// </summary>
        protected override void OnClickMiscTool(string ToolKey)
        {
            switch (ToolKey)
            {
                case "PrintICPReportTool":
                    // Saving first means the report form launched with the report ID works from
                    // the stored data.
                    UpdateData();
                    ProcessCaller.LaunchForm(this, "Erp.UIRpt.NLICPReport", trans.ReportID);
                    break;
                case "SubmitTool":
                    UpdateData();
                    LaunchFormOptions options = new LaunchFormOptions();
                    options.ValueIn = trans.ReportID;
                    // A modal launch blocks until the submit dialog closes, so the refresh below
                    // picks up any status it changed.
                    options.IsModal = true;
                    ProcessCaller.LaunchForm(this, "Erp.UIProc.NLICPDigipoortSubmit", options);
                    trans.OnRefresh();
                    break;
                case "SetSubmittedTool":
                    // Any answer other than OK leaves the switch without saving or changing the
                    // status.
                    if (EpiMessageBox.Show(EpiString.GetString("SetStatusConfirmed_Text"), EpiString.GetString("SetStatusConfirmed_Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        break;
                    UpdateData();
                    trans.SetManuallySubmitted();
                    break;
                case "ResetTool":
                    UpdateData();
                    trans.ResetPost();
                    break;
                case "ExportTool":
                    UpdateData();
                    trans.GenExportFile();
                    break;
            }
        	// The base handler runs for every tool key, including keys not matched above.
        	base.OnClickMiscTool(ToolKey);
        }
        
        protected override void OnClickClear()
        {
            try
            {
                if (trans.OnClearDataSets())
				{
					// The key box is emptied only when the transaction reports that the data sets
					// were cleared.
					mainPanel1.detailPanel1.txtCode.Text = "";
                    if (mainPanel1.baseDockManager.PaneFromControl(mainPanel1.detailPanel1).IsSelectedTab)
                    {
                        mainPanel1.detailPanel1.txtCode.Focus();
                    }
                }
            }
            catch
            {
            }
        }

		private void keyFieldValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the validation keeps focus in the key field when the transaction rejects
			// its value.
			e.Cancel = !trans.OnValidateKeyField(mainPanel1.detailPanel1.txtCode);
		}

        private void grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // The grid's own deletion is cancelled and the transaction performs the delete
                // instead.
                e.Cancel = true;
                trans.OnDelete();
            }
            catch 
            {
            }
            
        }
        #region Combos Setup


        /// <summary>
        /// Setup the date editor formats.
        /// </summary>
        private void SetupCombos()
        {
            // These controls are setup to show the culture datetime format for the shortdate and time patterns
            // The format satisfies the requirement of an inline datetime editor
            mainPanel1.transmitPanel1.dtSentDate.FormatString = trans.currentCulture.DateTimeFormat.ShortDatePattern + " " + trans.currentCulture.DateTimeFormat.ShortTimePattern;
            // The last-exported editor copies the sent-date format, so both show the culture's
            // short date followed by its short time.
            mainPanel1.ExportPanel1.dtLastExported.FormatString = mainPanel1.transmitPanel1.dtSentDate.FormatString;
        }


        #endregion


        #region Other Methods


        /// <summary>
        /// Called to display information in controls.
        /// </summary>
        protected override void SetDisplay()
        {
            base.SetDisplay();

            //This procedure is coded in the partial class NLICPReportForm.events.cs
            SetupCombos();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The close event is set before OnUpdate, so the save below runs under that event.
            this.trans.SetCurrentEvent(TransactionEvent.SysCloseForm);
            try
            {
                // A false result or a BusinessObjectException keeps the form open; other
                // exceptions are not caught here.
                if (!trans.OnUpdate())
                {
                    e.Cancel = true;
                }
                else
                {
                    base.OnClosing(e);
                }
            }
            catch (Ice.Common.BusinessObjectException)
            {
                e.Cancel = true;
            }
        }

        protected override void OnFormLoaded()
        {
            base.OnFormLoaded();
            // The attachment tool is disabled by hand and hidden only after the base load has
            // built the toolbar.
            this.ManuallyDisableAttachmentTool = true;
            this.baseToolbarsManager.Tools["AttachmentTool"].SharedProps.Visible = false;
        }

        #endregion
    }
}
