// Stand-in for the ERP server behind the screen's adapter: a small working replacement that keeps
// one company's data (reports, attachments, electronic interfaces, EU sales lines) in a file in the
// session's data folder, seeded on first use from SampleData.xml.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Erp.Adapters.NLICPReport;
using Ice.Common;
using Ice.Core;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

namespace Erp.Adapters.NLICPReport
{
    /// <summary>The report and its attachments, with the code lists the server declares for the combos.</summary>
    public class NLICPReportDataSet : DataSet
    {
        public NLICPReportDataSet()
        {
            DataSetName = "NLICPReportDataSet";
            DataTable report = Tables.Add("NLICPReport");
            foreach (string name in new[] { "ReportID", "Description", "CurrencyCode", "FiscalYearSuffix", "RangeOption", "RangeType", "OutputFile", "LastExportedBy", "LastSentBy", "SentStatus", "SentErrorMessage" })
                report.Columns.Add(name).DefaultValue = "";
            foreach (string name in new[] { "FiscalYear", "StartFiscalPeriod", "EndFiscalPeriod", "EFTHeadUID" })
                report.Columns.Add(name, typeof(int));
            foreach (string name in new[] { "DateFrom", "DateTo", "StartDateBackItems", "LastExportedDate", "LastSentDate" })
                report.Columns.Add(name, typeof(DateTime));
            foreach (string name in new[] { "IncludeBackItems", "Posted", "Submitted" })
                report.Columns.Add(name, typeof(bool)).DefaultValue = false;
            report.Columns["RangeOption"].ExtendedProperties["CodeList"] = "P|Fiscal Periods;D|Date Range";
            report.Columns["RangeType"].ExtendedProperties["CodeList"] = "|None;M|Month;Q|Quarter;Y|Year";
            report.Columns["SentStatus"].ExtendedProperties["CodeList"] = "|Not Sent;S|Sent;M|Manually Submitted;A|Accepted;R|Rejected";

            DataTable attachments = Tables.Add("NLICPReportAttch");
            attachments.Columns.Add("ReportID");
            attachments.Columns.Add("DrawingSeq", typeof(int));
            attachments.Columns.Add("FileName");
            attachments.Columns.Add("DrawDesc");
            Relations.Add("NLICPReportAttch", report.Columns["ReportID"], attachments.Columns["ReportID"], false);
        }

        public DataTable NLICPReport { get { return Tables["NLICPReport"]; } }
        public DataTable NLICPReportAttch { get { return Tables["NLICPReportAttch"]; } }

        internal DataRow Find(string id)
        {
            return NLICPReport.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && r["ReportID"].ToString() == id);
        }

        /// <summary>Takes a report and its attachments out of the set without recording a deletion.</summary>
        internal void Remove(DataRow report)
        {
            foreach (DataRow attachment in report.GetChildRows("NLICPReportAttch")) NLICPReportAttch.Rows.Remove(attachment);
            NLICPReport.Rows.Remove(report);
        }
    }

    /// <summary>The server's copy of one company's data.</summary>
    internal class CompanyData : NLICPReportDataSet
    {
        private readonly Session session;

        private CompanyData(Session session)
        {
            this.session = session;
            DataTable company = Tables.Add("Company");
            company.Columns.Add("Name");
            company.Columns.Add("CurrencyCode");
            DataTable interfaces = Tables.Add("EFTHead");
            interfaces.Columns.Add("EFTHeadUID", typeof(int));
            interfaces.Columns.Add("Name");
            interfaces.Columns.Add("Type");
            DataTable sales = Tables.Add("SalesLine");
            sales.Columns.Add("Customer");
            sales.Columns.Add("Country");
            sales.Columns.Add("VATNumber");
            sales.Columns.Add("InvoiceDate", typeof(DateTime));
            sales.Columns.Add("LineType");
            sales.Columns.Add("Amount", typeof(decimal));
        }

        private string FileName { get { return Path.Combine(session.DataFolder, session.CompanyID + ".xml"); } }
        internal string ServerFolder { get { return Path.Combine(session.DataFolder, "server", session.CompanyID); } }

        internal static CompanyData Load(Session session)
        {
            CompanyData data = new CompanyData(session);
            if (File.Exists(data.FileName))
                data.ReadXml(data.FileName, XmlReadMode.IgnoreSchema);
            else
            {
                using (Stream sample = typeof(CompanyData).Assembly.GetManifestResourceStream("SampleData.xml"))
                    data.ReadXml(sample, XmlReadMode.IgnoreSchema);
                data.Save();
            }
            data.AcceptChanges();
            return data;
        }

        internal void Save()
        {
            Directory.CreateDirectory(session.DataFolder);
            WriteXml(FileName);
        }

        /// <summary>Records a posted, unsubmitted report as submitted with the given sent status.</summary>
        internal static bool MarkSent(Session session, string id, string status)
        {
            CompanyData data = Load(session);
            DataRow report = data.Find(id);
            if (report == null || !(bool)report["Posted"] || (bool)report["Submitted"]) return false;
            report["Submitted"] = true;
            report["LastSentDate"] = DateTime.Now;
            report["LastSentBy"] = session.UserID;
            report["SentStatus"] = status;
            data.Save();
            return true;
        }

        internal IEnumerable<DataRow> Attachments(string id, string fileName)
        {
            return NLICPReportAttch.Rows.Cast<DataRow>().Where(a => a["ReportID"].ToString() == id
                && Path.GetFileName(a["FileName"].ToString()) == Path.GetFileName(fileName)).ToList();
        }
    }
}

namespace Erp.Adapters
{
    public class NLICPReportAdapter : EpiAdapter
    {
        private readonly EpiTransaction trans;
        private DataSet list;

        public NLICPReportAdapter(EpiTransaction trans)
        {
            this.trans = trans;
            trans.PrimaryAdapter = this;
            PrimarySearchForm = "NLICPReportSearch";
        }

        public NLICPReportDataSet NLICPReportData { get; private set; }
        private Session Session { get { return trans.CoreSession; } }

        public void BOConnect()
        {
            NLICPReportData = new NLICPReportDataSet();
            CompanyData.Load(Session);
        }

        /// <summary>Writes into the client's data without starting another refresh of dates and periods.</summary>
        private void Write(Action write)
        {
            trans.TransChangeData = true;
            try { write(); }
            finally { trans.TransChangeData = false; }
        }

        public void GetNewNLICPReport()
        {
            CompanyData data = CompanyData.Load(Session);
            DataRow row = NLICPReportData.NLICPReport.NewRow();
            DataRow ei = data.Tables["EFTHead"].Select("Type = '4'", "EFTHeadUID").FirstOrDefault();
            Write(() =>
            {
                row["CurrencyCode"] = data.Tables["Company"].Rows[0]["CurrencyCode"];
                row["EFTHeadUID"] = ei == null ? (object)DBNull.Value : ei["EFTHeadUID"];
                row["RangeOption"] = "P";
                row["RangeType"] = "Q";
                row["FiscalYear"] = DateTime.Today.Year;
                row["StartFiscalPeriod"] = 1;
                Recalculate(row);
                NLICPReportData.NLICPReport.Rows.Add(row);
            });
        }

        public void Update()
        {
            CompanyData data = CompanyData.Load(Session);
            HashSet<string> ids = new HashSet<string>();
            foreach (DataRow row in NLICPReportData.NLICPReport.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                string id = row["ReportID"].ToString();
                if (id.Trim() == "") throw new BusinessObjectException("Report ID is required.");
                if (!ids.Add(id) || row.RowState == DataRowState.Added && data.Find(id) != null)
                    throw new BusinessObjectException("Report ID " + id + " already exists.");
            }
            foreach (DataRow row in NLICPReportData.NLICPReport.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                DataRow stored = data.Find(row["ReportID"].ToString()) ?? data.NLICPReport.Rows.Add();
                stored.ItemArray = row.ItemArray;
            }
            foreach (DataRow attachment in NLICPReportData.NLICPReportAttch.Rows)
            {
                if (attachment.RowState == DataRowState.Deleted)
                    foreach (DataRow stored in data.Attachments(attachment["ReportID", DataRowVersion.Original].ToString(), attachment["FileName", DataRowVersion.Original].ToString()))
                        stored.Delete();
                else if (attachment.RowState == DataRowState.Added)
                    data.NLICPReportAttch.Rows.Add(attachment.ItemArray);
            }
            data.Save();
            NLICPReportData.AcceptChanges();
        }

        public void GetByID(string id)
        {
            DataRow stored = CompanyData.Load(Session).Find(id);
            if (stored == null) throw new BusinessObjectException("Report " + id + " was not found.");
            Write(() =>
            {
                DataRow loaded = NLICPReportData.Find(id);
                if (loaded != null) NLICPReportData.Remove(loaded);
                foreach (DataRow attachment in stored.GetChildRows("NLICPReportAttch")) NLICPReportData.NLICPReportAttch.ImportRow(attachment);
                NLICPReportData.NLICPReport.ImportRow(stored);
            });
        }

        public void Delete(DataRow row)
        {
            if (row.RowState != DataRowState.Added)
            {
                CompanyData data = CompanyData.Load(Session);
                DataRow stored = data.Find(row["ReportID"].ToString());
                if (stored != null && (bool)stored["Posted"])
                    throw new BusinessObjectException("Report " + stored["ReportID"] + " is posted; reset it before deleting it.");
                if (stored != null) data.Remove(stored);
                data.Save();
            }
            Write(() => NLICPReportData.Remove(row));
        }

        public DataSet InvokeSearch(SearchOptions options)
        {
            list = new DataSet();
            list.Tables.Add(CompanyData.Load(Session).NLICPReport.DefaultView.ToTable("NLICPReportList", false, "ReportID", "Description", "FiscalYear", "Posted", "Submitted"));
            return list;
        }

        public void ClearData() { NLICPReportData.Clear(); }
        public void ClearList() { list = null; }

        public void RefreshDatesAndPeriods()
        {
            foreach (DataRow row in NLICPReportData.NLICPReport.Rows)
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    Write(() => Recalculate(row));
        }

        private static int? Int(DataRow row, string column) { return row[column] == DBNull.Value ? (int?)null : Convert.ToInt32(row[column]); }
        private static DateTime? Date(DataRow row, string column) { return row[column] == DBNull.Value ? (DateTime?)null : (DateTime)row[column]; }

        /// <summary>
        /// Fiscal periods (P): the periods from the range type, the dates from the periods. Date range
        /// (D): the end date from the range type, the year and periods from the dates. The fiscal
        /// year is the calendar year in twelve monthly periods.
        /// </summary>
        private static void Recalculate(DataRow row)
        {
            string type = row["RangeType"].ToString();
            if (row["RangeOption"].ToString() == "P")
            {
                int year = Int(row, "FiscalYear") ?? DateTime.Today.Year;
                int start = Math.Min(Math.Max(Int(row, "StartFiscalPeriod") ?? 1, 1), 12);
                int end = Int(row, "EndFiscalPeriod") ?? start;
                if (type == "Y") start = 1;
                if (type == "Q") start = (start - 1) / 3 * 3 + 1;
                end = type == "Y" ? 12 : type == "Q" ? start + 2 : type == "M" ? start : Math.Min(Math.Max(end, start), 12);
                row["FiscalYear"] = year;
                row["StartFiscalPeriod"] = start;
                row["EndFiscalPeriod"] = end;
                row["DateFrom"] = new DateTime(year, start, 1);
                row["DateTo"] = new DateTime(year, end, 1).AddMonths(1).AddDays(-1);
            }
            else
            {
                DateTime from = Date(row, "DateFrom") ?? DateTime.Today;
                DateTime to = Date(row, "DateTo") ?? from;
                if (type == "M") to = from.AddMonths(1).AddDays(-1);
                if (type == "Q") to = from.AddMonths(3).AddDays(-1);
                if (type == "Y") to = from.AddYears(1).AddDays(-1);
                row["DateFrom"] = from;
                row["DateTo"] = to;
                row["FiscalYear"] = from.Year;
                row["StartFiscalPeriod"] = from.Month;
                row["EndFiscalPeriod"] = to.Year > from.Year ? 12 : to.Month;
            }
        }

        /// <summary>
        /// Writes the ICP file of the report's range into the server's folder: one line per customer
        /// VAT number and country with the goods and services sold, back items included when asked.
        /// Posts the report and attaches the file; a problem with the attachment goes into message.
        /// </summary>
        public string GenExportFile(string id, string outputFile, ref string message)
        {
            CompanyData data = CompanyData.Load(Session);
            DataRow report = data.Find(id);
            if (report == null) throw new BusinessObjectException("Report " + id + " was not found.");
            DateTime from = (DateTime)report["DateFrom"], to = (DateTime)report["DateTo"];
            DateTime first = (bool)report["IncludeBackItems"] && Date(report, "StartDateBackItems") < from ? (DateTime)report["StartDateBackItems"] : from;
            Func<IEnumerable<DataRow>, string, string> total = (lines, type) =>
                lines.Where(l => l["LineType"].ToString() == type).Sum(l => (decimal)l["Amount"]).ToString("0.00", CultureInfo.InvariantCulture);
            XElement file = new XElement("ICPReport",
                new XAttribute("ReportID", id),
                new XAttribute("Period", from.ToString("yyyy-MM-dd") + "/" + to.ToString("yyyy-MM-dd")),
                new XAttribute("Currency", report["CurrencyCode"]),
                data.Tables["SalesLine"].Rows.Cast<DataRow>()
                    .Where(l => (DateTime)l["InvoiceDate"] >= first && (DateTime)l["InvoiceDate"] <= to)
                    .GroupBy(l => l["Country"] + "|" + l["VATNumber"]).OrderBy(g => g.Key)
                    .Select(g => new XElement("Line",
                        new XAttribute("Country", g.First()["Country"]),
                        new XAttribute("VATNumber", g.First()["VATNumber"]),
                        new XAttribute("Goods", total(g, "G")),
                        new XAttribute("Services", total(g, "S")))));
            Directory.CreateDirectory(data.ServerFolder);
            string serverFile = Path.Combine(data.ServerFolder, Path.GetFileName(outputFile));
            file.Save(serverFile);

            report["Posted"] = true;
            report["LastExportedDate"] = DateTime.Now;
            report["LastExportedBy"] = Session.UserID;
            if (data.Attachments(id, outputFile).Any())
                message = "The file " + Path.GetFileName(outputFile) + " is already attached to report " + id + "; it was not attached again.";
            else
                data.NLICPReportAttch.Rows.Add(id, data.NLICPReportAttch.Rows.Count + 1, outputFile, "ICP export file");
            data.Save();
            return serverFile;
        }

        public bool ResetPost(string id)
        {
            CompanyData data = CompanyData.Load(Session);
            DataRow report = data.Find(id);
            if (report == null || !(bool)report["Posted"] || (bool)report["Submitted"]) return false;
            report["Posted"] = false;
            foreach (DataRow attachment in data.Attachments(id, report["OutputFile"].ToString())) attachment.Delete();
            data.Save();
            return true;
        }

        public bool SetManuallySubmitted(string id)
        {
            return CompanyData.MarkSent(Session, id, "M");
        }
    }
}
