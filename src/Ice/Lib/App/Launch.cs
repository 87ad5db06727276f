/*
 * Creates the NLICPReport transaction and form when the base launch framework calls its
 * initialization hook.
 */
using System.Windows.Forms;
using Ice.Lib.Framework;
using Erp.UI.App.NLICPReport;

namespace Ice.Lib.App {
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch {
        
        protected override void InitializeLaunch() {
            this.lTrans = new global::Erp.UI.App.NLICPReport.Transaction(this);
            // The form is built from the transaction, so the transaction must exist first.
            this.lForm = new global::Erp.UI.App.NLICPReport.NLICPReportForm(this.lTrans);
        }
        
        public Launch() {
        }
    }
}
