/*
 * Drives the report screen through Screen as a user would. Each test starts a new record and sets
 * the year, periods, range type, range-by choice or dates. After each step it checks the range
 * read back from the current row, or which detail fields are enabled. Each test builds its own
 * Screen, so each starts from a freshly launched form.
 */
using System;
using System.Windows.Forms;
using Xunit;

/// <summary>Dates and periods recomputed from the range settings, and the row rules on the range fields.</summary>
public class RangeTests
{
    /// <summary>
    /// Focus comes first so the combo is the active control when its value changes. DoEvents then
    /// lets pending messages run before the caller reads the row.
    /// </summary>
    private static void Pick(ComboBox combo, string code)
    {
        combo.Focus();
        combo.SelectedValue = code;
        Application.DoEvents();
    }

    private static string Range(Screen screen)
    {
        // Packs the five range columns into one string, such as "2024 4-6 2024-04-01/2024-06-30",
        // so one assertion checks them all.
        return string.Format("{0} {1}-{2} {3:yyyy-MM-dd}/{4:yyyy-MM-dd}", screen.Value("FiscalYear"), screen.Value("StartFiscalPeriod"),
            screen.Value("EndFiscalPeriod"), screen.Value("DateFrom"), screen.Value("DateTo"));
    }

    [Fact]
    public void FiscalPeriodsFollowTheRangeType()
    {
        using (var screen = new Screen())
        {
            screen.Click("NewTool");
            int year = DateTime.Today.Year;
            // A new record starts on the current year's first quarter: periods 1-3, January 1 to
            // March 31.
            Assert.Equal(year + " 1-3 " + year + "-01-01/" + year + "-03-31", Range(screen));
            screen.Type(screen.Detail("txtFiscalYear"), "2024");
            screen.Type(screen.Detail("txtPeriod"), "5");
            // Period 5 lies in the second quarter, so the span becomes 4-6 rather than starting at
            // 5.
            Assert.Equal("2024 4-6 2024-04-01/2024-06-30", Range(screen));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "M");
            Assert.Equal("2024 4-4 2024-04-01/2024-04-30", Range(screen));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "");
            screen.Type(screen.Detail("txtPeriodTo"), "2");
            // With the blank type, an end period of 2 lies before the start period 4, and the row
            // keeps 4-4.
            Assert.Equal("2024 4-4 2024-04-01/2024-04-30", Range(screen));
            screen.Type(screen.Detail("txtPeriodTo"), "9");
            Assert.Equal("2024 4-9 2024-04-01/2024-09-30", Range(screen));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "Y");
            Assert.Equal("2024 1-12 2024-01-01/2024-12-31", Range(screen));
        }
    }

    [Fact]
    public void ADateRangeSetsTheEndDateYearAndPeriods()
    {
        using (var screen = new Screen())
        {
            screen.Click("NewTool");
            Pick(screen.Detail("cmbRangeBy") as ComboBox, "D");
            Pick(screen.Detail("cmbRangeType") as ComboBox, "M");
            screen.Type(screen.Detail("dtFrom"), "2/15/2025");
            // With M, February 15 ends a month on less a day, March 14, touching periods 2-3.
            Assert.Equal("2025 2-3 2025-02-15/2025-03-14", Range(screen));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "Y");
            // With Y the end date reaches the next year, while the fiscal year stays 2025 and the
            // end period stops at 12.
            Assert.Equal("2025 2-12 2025-02-15/2026-02-14", Range(screen));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "");
            screen.Type(screen.Detail("dtTo"), "3/1/2025");
            Assert.Equal("2025 2-3 2025-02-15/2025-03-01", Range(screen));
        }
    }

    [Fact]
    public void RowRulesEnableOnlyTheFieldsOfTheChosenRange()
    {
        using (var screen = new Screen())
        {
            Func<string, bool> enabled = name => screen.Detail(name).Enabled;
            Assert.False(enabled("txtDescription"));
            screen.Click("NewTool");
            Assert.True(enabled("txtFiscalYear") && enabled("txtPeriod") && enabled("txtFiscalYearSuffix"));
            // The defaults are period-based, so the dates and end period stay off, and the back
            // date waits on its check box.
            Assert.False(enabled("dtFrom") || enabled("dtTo") || enabled("txtPeriodTo") || enabled("dtBackDate"));

            ((CheckBox)screen.Detail("chkIncludeBackDatedItems")).Checked = true;
            Assert.True(enabled("dtBackDate"));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "Y");
            Assert.False(enabled("txtPeriod") || enabled("txtPeriodTo"));
            Pick(screen.Detail("cmbRangeBy") as ComboBox, "D");
            Assert.True(enabled("dtFrom"));
            // By date only the start is open, since the end follows the range type and the year
            // fields are derived.
            Assert.False(enabled("dtTo") || enabled("txtFiscalYear") || enabled("txtPeriod") || enabled("txtFiscalYearSuffix"));
            Pick(screen.Detail("cmbRangeType") as ComboBox, "");
            Assert.True(enabled("dtTo"));
        }
    }
}
