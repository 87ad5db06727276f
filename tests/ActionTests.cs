/*
 * Tests for the report actions: export, print, submit, set submitted and reset, plus the tools,
 * markers and attachment tree that follow the report's state. Each test opens a fresh Screen and
 * drives the form through typing, tool clicks and key presses. It then checks the shown messages,
 * the row values and which tools are enabled. Most tests start from the ICP2026Q1 report and the
 * export helper, so a posted state with one attached file is the usual starting point.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ice.Lib.Framework;
using Xunit;

/// <summary>Export, print, submit, set submitted and reset, with the tools and markers that follow the report's state.</summary>
public class ActionTests
{
    /// <summary>
    /// Loads ICP2026Q1 by typing its ID, optionally turns on back-dated items from 12/1/2025,
    /// points the export at a file in an "out" subfolder, clicks Export and returns the full path
    /// written.
    /// </summary>
    private static string Exported(Screen screen, string name = "icp.xml", bool backItems = false)
    {
        // The folder is created first because an export into a folder that does not exist is
        // refused, as ExportToAMissingFolderIsRefused shows.
        string folder = Path.Combine(screen.Folder, "out");
        Directory.CreateDirectory(folder);
        screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
        if (backItems)
        {
            ((CheckBox)screen.Detail("chkIncludeBackDatedItems")).Checked = true;
            screen.Type(screen.Detail("dtBackDate"), "12/1/2025");
        }
        screen.Type(screen.Export("txtExportFileName"), Path.Combine(folder, name));
        screen.Click("ExportTool");
        return Path.Combine(folder, name);
    }

    /// <summary>
    /// Flattens each Line element of the exported XML into "Country VATNumber Goods Services", so
    /// whole exports can be compared as ordered string arrays.
    /// </summary>
    private static string[] Lines(string file)
    {
        return XElement.Load(file).Elements("Line")
            .Select(l => (string)l.Attribute("Country") + " " + (string)l.Attribute("VATNumber") + " " + (string)l.Attribute("Goods") + " " + (string)l.Attribute("Services")).ToArray();
    }

    /// <summary>
    /// Returns the report's node, the first root of the tree view panel; its child nodes are the
    /// attached files.
    /// </summary>
    private static TreeNode Report(Screen screen)
    {
        return Screen.Field<EpiTreeViewPanel>(screen.Form, "epiTreeViewPanel1").EpiTreeView.Nodes[0];
    }

    [Fact]
    public void ExportWritesTheTotalsOfTheRangeAndPostsTheReport()
    {
        using (var screen = new Screen())
        {
            // With no report loaded, Print and Export are both disabled.
            Assert.False(screen.Enabled("PrintICPReportTool") || screen.Enabled("ExportTool"));
            string file = Exported(screen);
            Assert.Contains("The ICP file was generated.", screen.Messages);
            Assert.Equal("2026-01-01/2026-03-31", (string)XElement.Load(file).Attribute("Period"));
            // Two lines are expected, one per country, with goods and services totals written to
            // two decimals.
            Assert.Equal(new[] { "DE DE811907980 2500.00 300.00", "FR FR40303265045 1750.50 0.00" }, Lines(file));

            Assert.True((bool)screen.Value("Posted"));
            Assert.Equal("tester", screen.Value("LastExportedBy"));
            Assert.NotEqual("", screen.Export("dtLastExported").Text);
            Assert.True(screen.Shown(screen.Main.detailPanel1.shpPosted));
            Assert.Equal("icp.xml", Path.GetFileName(Report(screen).Nodes[0].Text));
            // Once posted, the report can no longer be exported, deleted or posted again; only the
            // report ID box stays editable for loading another report.
            Assert.False(screen.Enabled("ExportTool") || screen.Enabled("DeleteTool") || screen.Trans.TC["PostTool"].SharedProps.Enabled);
            Assert.True(screen.Enabled("SubmitTool") && screen.Enabled("SetSubmittedTool") && screen.Enabled("ResetTool"));
            Assert.False(screen.Detail("txtDescription").Enabled || screen.Export("btnExportFile").Enabled);
            Assert.True(screen.Main.detailPanel1.txtCode.Enabled);

            // Blanking the currency disables Submit and Set Submitted but leaves Reset and Print
            // enabled.
            screen.Trans.View.dataView[0].Row["CurrencyCode"] = "";
            Assert.False(screen.Enabled("SubmitTool") || screen.Enabled("SetSubmittedTool"));
            Assert.True(screen.Enabled("ResetTool") && screen.Enabled("PrintICPReportTool"));
        }
    }

    [Fact]
    public void ExportTakesBackItemsFromTheirStartDate()
    {
        using (var screen = new Screen())
        {
            // With back-dated items the DE goods total rises from 2500.00 to 3700.00, so the back
            // items add 1200.00, while FR stays 1750.50.
            Assert.Equal(new[] { "DE DE811907980 3700.00 300.00", "FR FR40303265045 1750.50 0.00" }, Lines(Exported(screen, backItems: true)));
        }
    }

    [Fact]
    public void ExportToAMissingFolderIsRefused()
    {
        using (var screen = new Screen())
        {
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            screen.Type(screen.Export("txtExportFileName"), Path.Combine(screen.Folder, "missing", "icp.xml"));
            screen.Click("ExportTool");
            Assert.Equal(new[] { "The folder of the output file does not exist." }, screen.Messages);
            Assert.False((bool)screen.Value("Posted"));
        }
    }

    [Fact]
    public void ExportWithoutAnOutputFileShowsTheFailureAndPassesItOn()
    {
        using (var screen = new Screen())
        {
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            // Without a file name the export throws an ArgumentException that reaches the test,
            // after the failure has already been shown with "The ICP file was not generated." as
            // its last line.
            Assert.ThrowsAny<System.ArgumentException>(() => screen.Click("ExportTool"));
            Assert.Contains(screen.Messages, m => m.EndsWith("\nThe ICP file was not generated."));
            Assert.False((bool)screen.Value("Posted"));
        }
    }

    [Fact]
    public void AnAttachmentProblemIsShownAsAWarning()
    {
        using (var screen = new Screen())
        {
            // The test sets Posted back to false in the company's data file and refreshes, so
            // Export is allowed again while the first export's attachment remains.
            Exported(screen);
            string data = Path.Combine(screen.Folder, "NL01.xml");
            XElement company = XElement.Load(data);
            company.Element("NLICPReport").Element("Posted").Value = "false";
            company.Save(data);
            screen.Click("RefreshTool");
            screen.Messages.Clear();
            screen.Click("ExportTool");
            // The duplicate attachment is reported as a single message, and the tree still holds
            // one file node.
            Assert.Equal(new[] { "The file icp.xml is already attached to report ICP2026Q1; it was not attached again." }, screen.Messages);
            Assert.Equal(1, Report(screen).Nodes.Count);
        }
    }

    [Fact]
    public void APostedReportAndItsGeneratedFileCannotBeRemoved()
    {
        using (var screen = new Screen())
        {
            Exported(screen);
            EpiTreeView tree = (EpiTreeView)Report(screen).TreeView;
            tree.SelectedNode = Report(screen).Nodes[0];
            // Pressing Delete on the generated file's node is refused while the report is posted,
            // and the node stays.
            Screen.Press(tree, Keys.Delete);
            Assert.Contains("The generated ICP file of a posted report cannot be deleted.", screen.Messages);
            Assert.Equal(1, Report(screen).Nodes.Count);

            // Delete in the list grid is also refused, and a refresh still finds ICP2026Q1.
            Screen.Press(screen.Main.listPanel1.GrdList, Keys.Delete);
            Assert.Contains("Report ICP2026Q1 is posted; reset it before deleting it.", screen.Messages);
            screen.Click("RefreshTool");
            Assert.Equal("ICP2026Q1", screen.ReportID);
        }
    }

    [Fact]
    public void PrintSavesAndHandsTheReportIDToTheReportProgram()
    {
        using (var screen = new Screen())
        {
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            screen.Type(screen.Detail("txtDescription"), "Printed");
            screen.Click("PrintICPReportTool");
            Assert.Equal(new[] { "Printing ICP report ICP2026Q1" }, screen.Messages);
            // Printing leaves no pending changes in the data set, so the edited description was
            // saved before the report ID went to the report program.
            Assert.False(screen.Trans.View.dataView.Table.DataSet.HasChanges());
        }
    }

    [Fact]
    public void SubmitRecordsTheReportAsSentAndTheRefreshShowsIt()
    {
        using (var screen = new Screen())
        {
            Exported(screen);
            screen.Click("SubmitTool");
            Assert.Contains("ICP report ICP2026Q1 was submitted.", screen.Messages);
            Assert.True((bool)screen.Value("Submitted"));
            Assert.Equal("S", screen.Value("SentStatus"));
            Assert.Equal("tester", Screen.Field<Control>(screen.Main.transmitPanel1, "txtUser").Text);
            Assert.NotEqual("", screen.Main.transmitPanel1.dtSentDate.Text);
            Assert.True(screen.Shown(screen.Main.detailPanel1.shpSubmitted));
            Assert.False(screen.Enabled("SubmitTool") || screen.Enabled("SetSubmittedTool") || screen.Enabled("ResetTool"));
            // Calling the transaction's reset directly after a submit still leaves the report
            // posted.
            screen.Trans.ResetPost();
            Assert.True((bool)screen.Value("Posted"));
        }
    }

    [Fact]
    public void SetSubmittedAsksAndOnlyOKMarksTheReport()
    {
        using (var screen = new Screen())
        {
            Exported(screen);
            // The first confirmation gets Cancel and nothing changes; the second click has no
            // queued answer, and the report is marked submitted with status "M" rather than the
            // "S" a real submit records.
            screen.Answers.Enqueue(DialogResult.Cancel);
            screen.Click("SetSubmittedTool");
            Assert.False((bool)screen.Value("Submitted"));
            screen.Click("SetSubmittedTool");
            Assert.Contains("Mark this ICP report as submitted?", screen.Messages);
            Assert.True((bool)screen.Value("Submitted"));
            Assert.Equal("M", screen.Value("SentStatus"));
        }
    }

    [Fact]
    public void ResetUnpostsTheReportAndDropsTheFileAttachment()
    {
        using (var screen = new Screen())
        {
            Exported(screen);
            screen.Click("ResetTool");
            Assert.False((bool)screen.Value("Posted"));
            // Reset removes the file both from the tree and from the NLICPReportAttch table, and
            // it makes Export and the description editable again.
            Assert.Equal(0, Report(screen).Nodes.Count);
            Assert.Equal(0, screen.Trans.View.dataView.Table.DataSet.Tables["NLICPReportAttch"].Rows.Count);
            Assert.True(screen.Enabled("ExportTool") && screen.Detail("txtDescription").Enabled);
            Assert.False(screen.Shown(screen.Main.detailPanel1.shpPosted));
        }
    }
}
