/*
 * Launches the report form inside a test through the host's Launch. The session points at a
 * temporary data folder of its own. Message boxes are answered from a queue, and their texts are
 * recorded. Exceptions that reach the message loop are collected. Helpers find tools and detail
 * controls by name, then click, type or press keys as a user does, with pending messages processed
 * after each action. Dispose removes the static hooks and the data folder, so the next Screen
 * starts clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Erp.UI.App.NLICPReport;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.Searches;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The screen as the host starts it, over a data folder of its own; message boxes answer from a queue.</summary>
public sealed class Screen : IDisposable
{
    /// <summary>
    /// A new Guid per Screen gives each instance its own folder, which Dispose deletes.
    /// </summary>
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "icp-" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Messages = new List<string>();
    public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
    /// <summary>Exceptions that reached the message loop.</summary>
    public readonly List<Exception> Errors = new List<Exception>();
    public readonly NLICPReportForm Form;
    public readonly Transaction Trans;
    public readonly MainPanel Main;

    public Screen()
    {
        EpiMessageBox.TestAnswer = (text, caption, buttons) =>
        {
            Messages.Add(text);
            // An empty queue answers Yes to a Yes/No box and OK to any other, so a test enqueues
            // only the answers it means to change.
            return Answers.Count > 0 ? Answers.Dequeue() : buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
        };
        SearchPicker.TestAnswer = null;
        // Static event: it must be removed in Dispose, or earlier Screens would keep collecting
        // errors.
        Application.ThreadException += Failed;
        var launch = new Ice.Lib.App.Launch();
        launch.Session = new Session { UserID = "tester", CompanyID = "NL01", FormatCultureName = "en-US", DataFolder = Folder };
        launch.Start();
        Form = (NLICPReportForm)launch.lForm;
        Trans = (Transaction)launch.lTrans;
        Main = Field<MainPanel>(Form, "mainPanel1");
    }

    public static T Field<T>(object owner, string name)
    {
        // Reaches private fields by name; a misspelled name makes GetField return null and the
        // call fail.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public IEnumerable<ToolStripItem> Items(string key)
    {
        // Searches every tool strip nested anywhere in the form, including drop-down items. The
        // callers take the first match and throw if there is none.
        return AllStrips(Form).SelectMany(s => Flatten(s.Items)).Where(i => i.Name == key);
    }

    private static IEnumerable<ToolStripItem> Flatten(ToolStripItemCollection items)
    {
        foreach (ToolStripItem item in items)
        {
            yield return item;
            var menu = item as ToolStripDropDownItem;
            if (menu != null) foreach (ToolStripItem sub in Flatten(menu.DropDownItems)) yield return sub;
        }
    }

    private static IEnumerable<ToolStrip> AllStrips(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            if (c is ToolStrip) yield return (ToolStrip)c;
            foreach (ToolStrip s in AllStrips(c)) yield return s;
        }
    }

    public bool Enabled(string tool) { return Items(tool).First().Enabled; }

    /// <summary>Clicks a tool as the user does; a disabled tool does nothing.</summary>
    public void Click(string tool)
    {
        ToolStripItem item = Items(tool).First();
        if (item.Enabled) item.PerformClick();
        Application.DoEvents();
    }

    /// <summary>A key pressed in a control, delivered as the message loop delivers a key message.</summary>
    public static void Press(Control control, Keys key)
    {
        Message message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
        // The key is first offered to pre-processing, where dialog keys and shortcuts are handled,
        // and goes to the window only if that did not consume it.
        if (control.PreProcessControlMessage(ref message) != PreProcessControlState.MessageProcessed)
            control.WindowTarget.OnMessage(ref message);
        Application.DoEvents();
    }

    public Control Detail(string name) { return Field<Control>(Main.detailPanel1, name); }
    public Control Export(string name) { return Field<Control>(Main.ExportPanel1, name); }

    /// <summary>Types into a field and leaves it, as the user does.</summary>
    public void Type(Control field, string text)
    {
        // A control on a hidden tab sheet cannot take focus, so its sheet is brought forward
        // first.
        Shown(field);
        field.Focus();
        field.Text = text;
        // Moving focus on makes the field's leave and validation events fire, which is where the
        // screen recomputes dependent values.
        Form.SelectNextControl(field, true, true, true, true);
        Application.DoEvents();
    }

    /// <summary>Brings the control's sheet to the front and tells whether the control shows.</summary>
    public bool Shown(Control control)
    {
        for (Control c = control; c != null; c = c.Parent)
            if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        return control.Visible;
    }

    public string ReportID { get { return Trans.ReportID; } }
    /// <summary>
    /// Reads the column from the transaction view's current row, the row the screen is editing.
    /// </summary>
    public object Value(string column) { return Trans.View.dataView[Trans.View.Row][column]; }

    private void Failed(object sender, System.Threading.ThreadExceptionEventArgs e) { Errors.Add(e.Exception); }

    public void Dispose()
    {
        Application.ThreadException -= Failed;
        Form.Dispose();
        // Resetting the static hooks keeps a later test from inheriting this Screen's queue and
        // message list.
        EpiMessageBox.TestAnswer = null;
        SearchPicker.TestAnswer = null;
        if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
    }
}
