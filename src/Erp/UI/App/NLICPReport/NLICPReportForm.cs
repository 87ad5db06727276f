/*
 * Shows or hides the detail panel's posted and submitted indicators from the current row's Posted
 * and Submitted columns, and lets an attachment be removed only when the transaction allows it.
 */
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Lib;
using Infragistics.Win.UltraWinGrid;
using Ice.Lib.Searches;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Erp.Adapters.NLICPReport;

namespace Erp.UI.App.NLICPReport
{
	public partial class NLICPReportForm : Ice.Lib.Framework.EpiBaseForm
		{
    void view_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
		{
			if (view.HasRow && view.Row > -1)
			{
				// Each flag is read as text and parsed, so the column must hold a value bool.Parse
				// accepts.
				if (bool.Parse(view.dataView[view.Row]["Posted"].ToString()))
				{
					mainPanel1.detailPanel1.shpPosted.Visible = true;
				}
				else
				{
					mainPanel1.detailPanel1.shpPosted.Visible = false;
				}
				if (bool.Parse(view.dataView[view.Row]["Submitted"].ToString()))
				{
					mainPanel1.detailPanel1.shpSubmitted.Visible = true;
				}
				else
				{
					mainPanel1.detailPanel1.shpSubmitted.Visible = false;
				}
			}
		}

		protected override void OnRemoveAttachment(EpiDataView View, int Row)
		{
			// When the check fails, the base removal is skipped and the attachment stays.
			if (trans.CanDeleteGenFileAttachment(View, Row))
			{
				base.OnRemoveAttachment(View, Row);
			}
		}

	}
}
