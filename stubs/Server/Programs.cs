// Stand-ins for the client's programs that the screen starts by name, and for its electronic
// interface combo. The report printer and the government gateway are not rebuilt: printing shows
// which report it was asked to print; submitting records the report as sent on the server.
using System.Data;
using System.Windows.Forms;
using Erp.Adapters.NLICPReport;
using Ice.Lib;
using Ice.Lib.Framework;

namespace Erp.UIRpt.NLICPReport
{
    public class Launch : EpiBaseLaunch
    {
        public override void Start()
        {
            EpiMessageBox.Show("Printing ICP report " + Options.ValueIn, "Print ICP Report", MessageBoxButtons.OK);
        }
    }
}

namespace Erp.UIProc.NLICPDigipoortSubmit
{
    public class Launch : EpiBaseLaunch
    {
        public override void Start()
        {
            bool sent = CompanyData.MarkSent(Session, (string)Options.ValueIn, "S");
            EpiMessageBox.Show("ICP report " + Options.ValueIn + (sent ? " was submitted." : " could not be submitted."), "Submit", MessageBoxButtons.OK);
        }
    }
}

namespace Erp.UI.Controls.Combos
{
    /// <summary>Lists the company's electronic interfaces that pass its filters.</summary>
    public class ElectronicInterfaceCombo : EpiUltraCombo
    {
        public string EpiAltSearchMethod { get; set; }
        public string[] EpiFiltersAppend { get; set; }

        protected override void Fill(EpiTransaction trans, DataColumn column)
        {
            DataTable interfaces = CompanyData.Load(trans.CoreSession).Tables["EFTHead"];
            Fill(new DataView(interfaces, string.Join(" AND ", EpiFiltersAppend), "Name", DataViewRowState.CurrentRows).ToTable(false, "EFTHeadUID", "Name"));
        }
    }
}
