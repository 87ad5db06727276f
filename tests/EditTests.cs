/*
 * Tests for editing reports: new rows and their defaults, loading by report ID, saving and its
 * refusals, undo and escape, deleting, searching, refreshing, clearing and closing. Each test
 * drives a fresh Screen through typing, tool clicks and key presses in the list grid. It then
 * checks the transaction's data view, the grid rows, the shown messages and the errors. Messages
 * that ask a question get their answer from the Answers queue when the test enqueues one.
 */
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Xunit;

/// <summary>Creating, keying, saving, undoing, deleting, searching, refreshing and clearing reports.</summary>
public class EditTests
{
    [Fact]
    public void NewGivesARowWithDefaultsAndFocusesTheReportID()
    {
        using (var screen = new Screen())
        {
            // A new row defaults to currency EUR and electronic interface 1, and focus moves to
            // the report ID box.
            screen.Click("NewTool");
            Assert.Equal(1, screen.Trans.View.dataView.Count);
            Assert.Equal("EUR", screen.Value("CurrencyCode"));
            Assert.Equal(1, screen.Value("EFTHeadUID"));
            Assert.True(screen.Main.detailPanel1.txtCode.Focused);
        }
    }

    [Fact]
    public void InsertInTheListGridGetsANewRowFromTheTransaction()
    {
        using (var screen = new Screen())
        {
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            var grid = screen.Main.listPanel1.GrdList;
            screen.Shown(grid);
            // Insert in the grid after loading one report gives two rows. The new one at index 1
            // is current with an empty ID, and the transaction's current event is
            // OnBeforeRowInsert.
            Screen.Press(grid, Keys.Insert);
            Assert.Equal(2, screen.Trans.View.dataView.Count);
            Assert.Equal(1, grid.CurrentRow.Index);
            Assert.Equal("", screen.ReportID);
            Assert.Equal(TransactionEvent.OnBeforeRowInsert, screen.Trans.CurrentEvent);
        }
    }

    [Fact]
    public void AnExistingReportIDLoadsTheReportAndAnUnknownOneKeepsTheFocus()
    {
        using (var screen = new Screen())
        {
            var code = screen.Main.detailPanel1.txtCode;
            screen.Type(code, "ICP2026Q1");
            Assert.Equal("ICP2026Q1", screen.ReportID);
            Assert.Equal("ICP first quarter 2026", screen.Detail("txtDescription").Text);

            // An unknown ID shows a not-found message and keeps focus in the ID box, and the
            // loaded report stays current.
            screen.Type(code, "NOPE");
            Assert.Contains("Report NOPE was not found.", screen.Messages);
            Assert.True(code.Focused);
            Assert.Equal("ICP2026Q1", screen.ReportID);
        }
    }

    [Fact]
    public void SavedReportIsKeptByTheServer()
    {
        using (var screen = new Screen())
        {
            screen.Click("NewTool");
            screen.Type(screen.Main.detailPanel1.txtCode, "R1");
            screen.Type(screen.Detail("txtDescription"), "First");
            screen.Click("SaveTool");
            // Clear empties the view, so retyping R1 can only find it by reloading it from the
            // server.
            screen.Click("ClearTool");
            Assert.Equal(0, screen.Trans.View.dataView.Count);
            screen.Type(screen.Main.detailPanel1.txtCode, "R1");
            Assert.Equal("First", screen.Value("Description"));
        }
    }

    [Fact]
    public void SaveRefusalsAreShownAndTheEditsStay()
    {
        using (var screen = new Screen())
        {
            screen.Click("NewTool");
            // Saving a new row without an ID is refused. After typing an existing ID the save is
            // refused as a duplicate, and the row keeps its unsaved changes.
            screen.Click("SaveTool");
            Assert.Contains("Report ID is required.", screen.Messages);
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            screen.Click("SaveTool");
            Assert.Contains("Report ID ICP2026Q1 already exists.", screen.Messages);
            Assert.Equal(1, screen.Trans.View.dataView.Count);
            Assert.True(screen.Trans.View.dataView.Table.DataSet.HasChanges());
        }
    }

    [Fact]
    public void UndoDropsTheNewRowAndEscapeInTheGridUndoesAnEdit()
    {
        using (var screen = new Screen())
        {
            var grid = screen.Main.listPanel1.GrdList;
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            screen.Click("NewTool");
            // Undo drops only the new row and keeps the loaded report. Escape in the grid then
            // does the same for a second new row without errors.
            screen.Click("UndoTool");
            Assert.Equal(1, screen.Trans.View.dataView.Count);
            screen.Shown(grid);
            Assert.Equal(1, grid.Rows.Count);
            screen.Click("NewTool");
            Screen.Press(grid, Keys.Escape);
            Assert.Equal(1, grid.Rows.Count);
            Assert.Empty(screen.Errors);

            // Escape after editing a saved row restores its saved description.
            screen.Type(screen.Detail("txtDescription"), "Changed");
            Screen.Press(grid, Keys.Escape);
            Assert.Equal("ICP first quarter 2026", screen.Detail("txtDescription").Text);
        }
    }

    [Fact]
    public void DeleteAsksThenRemovesTheReportFromTheServer()
    {
        using (var screen = new Screen())
        {
            var grid = screen.Main.listPanel1.GrdList;
            // R2 and R3 are saved first so that, together with ICP2026Q1, the grid holds three
            // rows.
            foreach (string id in new[] { "R2", "R3" })
            {
                screen.Click("NewTool");
                screen.Type(screen.Main.detailPanel1.txtCode, id);
                screen.Click("SaveTool");
            }
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            // The first delete is declined, so three rows stay; the next click has no queued
            // answer and deletes the current report, leaving R2 and R3.
            screen.Answers.Enqueue(DialogResult.No);
            screen.Click("DeleteTool");
            Assert.Equal(3, screen.Trans.View.dataView.Count);
            screen.Click("DeleteTool");
            screen.Shown(grid);
            Assert.Equal(2, grid.Rows.Count);
            // Selecting the first row and deleting leaves only R3, with the grid's current row
            // matching the view's row.
            grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            screen.Click("DeleteTool");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(screen.Trans.View.Row, grid.CurrentRow.Index);
            Assert.Equal("R3", screen.ReportID);
            // Delete in the grid removes the last report, and retyping ICP2026Q1 then shows it was
            // also removed from the server.
            Screen.Press(grid, Keys.Delete);
            Assert.Equal(0, screen.Trans.View.dataView.Count);
            Assert.Equal(0, grid.Rows.Count);
            Assert.Empty(screen.Errors);
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            Assert.Contains("Report ICP2026Q1 was not found.", screen.Messages);
        }
    }

    [Fact]
    public void SearchToolLoadsEveryPickAndTheReportIDButtonPicksOne()
    {
        using (var screen = new Screen())
        {
            screen.Click("NewTool");
            screen.Type(screen.Main.detailPanel1.txtCode, "R2");
            screen.Click("SaveTool");
            screen.Click("ClearTool");
            var grid = screen.Main.listPanel1.GrdList;
            screen.Shown(grid);
            bool multiple = false;
            // The search answer picks every found row and records whether the search allowed
            // several picks. Two full searches end with two rows in the view and grid.
            SearchPicker.TestAnswer = (found, many) => { multiple = many; return Enumerable.Range(0, found.Rows.Count).ToArray(); };
            screen.Click("PrimarySearchTool");
            Assert.True(multiple);
            screen.Click("PrimarySearchTool");
            Assert.Equal(2, screen.Trans.View.dataView.Count);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(screen.Trans.View.Row, grid.CurrentRow.Index);
            Assert.Empty(screen.Errors);

            screen.Click("ClearTool");
            // The report ID button allows one pick only and loads one row.
            SearchPicker.TestAnswer = (found, many) => { multiple = many; return new[] { 0 }; };
            screen.Shown(screen.Main.detailPanel1.btnCode);
            screen.Main.detailPanel1.btnCode.PerformClick();
            Assert.False(multiple);
            Assert.Equal(1, screen.Trans.View.dataView.Count);
        }
    }

    [Fact]
    public void RefreshReloadsTheSavedReport()
    {
        using (var screen = new Screen())
        {
            screen.Type(screen.Main.detailPanel1.txtCode, "ICP2026Q1");
            screen.Type(screen.Detail("txtDescription"), "Not saved");
            // Refresh discards the unsaved description and reloads the saved report.
            screen.Click("RefreshTool");
            Assert.Equal("ICP first quarter 2026", screen.Detail("txtDescription").Text);
            Assert.Equal("ICP2026Q1", screen.ReportID);
        }
    }

    [Fact]
    public void ClearAsksAboutUnsavedChangesAndADeclinedClearKeepsThem()
    {
        using (var screen = new Screen())
        {
            screen.Click("NewTool");
            screen.Type(screen.Main.detailPanel1.txtCode, "R3");
            // Declining the clear keeps R3 and its row; the second clear has no queued answer and
            // empties both.
            screen.Answers.Enqueue(DialogResult.No);
            screen.Click("ClearTool");
            Assert.Equal("R3", screen.Main.detailPanel1.txtCode.Text);
            Assert.Equal(1, screen.Trans.View.dataView.Count);
            screen.Click("ClearTool");
            Assert.Equal("", screen.Main.detailPanel1.txtCode.Text);
            Assert.Equal(0, screen.Trans.View.dataView.Count);
        }
    }

    [Fact]
    public void ClosingWithARefusedSaveKeepsTheForm()
    {
        using (var screen = new Screen())
        {
            // Closing with an unsaved row that has no ID triggers a refused save, so the form
            // stays open; after Undo the form closes.
            screen.Click("NewTool");
            screen.Form.Close();
            Assert.Contains("Report ID is required.", screen.Messages);
            Assert.True(screen.Form.Visible);
            screen.Click("UndoTool");
            screen.Form.Close();
            Assert.False(screen.Form.Visible);
        }
    }
}
