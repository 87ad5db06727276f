// Stand-in for the client framework that hosts screens: the session, the launch, the transaction
// with its data views and row rules, searches, message boxes, strings and the program launcher.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Ice.Common;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.Customization;
using Ice.Lib.Customization.UserControl;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinStatusBar;

namespace Ice.Core
{
    public class Session
    {
        public string UserID { get; set; }
        public string CompanyID { get; set; }
        public string FormatCultureName { get; set; }
        public string DataFolder { get; set; }
    }
}

namespace Ice.Common
{
    /// <summary>A refusal from the server; the transaction shows its message to the user.</summary>
    public class BusinessObjectException : Exception
    {
        public BusinessObjectException(string message) : base(message) { }
    }
}

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        /// <summary>Set by tests only: answers in place of the user.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> TestAnswer;

        public static DialogResult Show(string text) { return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(text, caption, buttons, MessageBoxIcon.None); }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return TestAnswer != null ? TestAnswer(text, caption, buttons) : MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class EpiUIImages
    {
        public static ImageList SmallEnabledImages { get; } = new ImageList();
        /// <summary>
        /// Every name gives 0 in this stub, unlike the framework, which returns the position of the
        /// named image in its image lists.
        /// </summary>
        public static int IndexOf(string name) { return 0; }
    }
}

namespace Ice.Lib.Searches
{
    public enum SearchMode { Auto, ShowDialog }
    public enum DataSetMode { RowsDataSet, MultipleDataSets }

    public class SearchOptions
    {
        public SearchOptions(SearchMode mode) { SearchMode = mode; }
        public SearchMode SearchMode { get; }
        public DataSetMode DataSetMode { get; set; }
    }

    /// <summary>The pick list of a search: one row, or several in MultipleDataSets mode.</summary>
    public static class SearchPicker
    {
        /// <summary>Set by tests only: picks in place of the user.</summary>
        public static Func<DataTable, bool, int[]> TestAnswer;

        internal static int[] Pick(DataTable table, bool multiple)
        {
            if (TestAnswer != null) return TestAnswer(table, multiple);
            using (Form form = new Form { Text = "Search", Width = 500, Height = 300, StartPosition = FormStartPosition.CenterScreen })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = multiple ? SelectionMode.MultiExtended : SelectionMode.One };
                foreach (DataRow row in table.Rows) list.Items.Add(string.Join("  |  ", row.ItemArray));
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? list.SelectedIndices.Cast<int>().ToArray() : new int[0];
            }
        }
    }
}

namespace Ice.Lib.ExtendedProps
{
    public enum RuleCondition { Equals, NotEqual }
    public enum SettingStyle { Disabled, ReadOnly }

    public class RuleAction
    {
        private string binding, viewName;

        /// <summary>
        /// The transaction and the style are ignored in this stub, so ReadOnly disables the control
        /// just as Disabled does, unlike the framework, which keeps a read-only control apart from
        /// a disabled one.
        /// </summary>
        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { binding = binding };
        }

        public static RuleAction DisableRow(EpiTransaction trans, string viewName)
        {
            return new RuleAction { viewName = viewName };
        }

        internal bool Applies(string controlBinding, bool keyField)
        {
            return binding != null ? binding == controlBinding : !keyField && controlBinding.StartsWith(viewName + ".");
        }
    }

    /// <summary>While the current row's column meets the condition, the actions disable their controls.</summary>
    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public void AddAction(RuleAction action) { Actions.Add(action); }

        internal bool Matches(DataRowView row)
        {
            bool equal = Convert.ToString(row[column]) == Convert.ToString(value);
            return condition == RuleCondition.Equals ? equal : !equal;
        }
    }
}

namespace Ice.Lib.Customization
{
    public interface IEpiTranBehavior
    {
        EpiBaseForm EpiBaseForm { get; set; }
        void PushStatusText(string text, bool hourGlass);
        void PopStatus();
        Session CoreSession { get; }
    }
}

namespace Ice.Lib.Customization.UserControl
{
    public interface IEpiTransactionExport
    {
        void ExportFile(string ServerExportPath, List<string> ExportFileList);
    }
}

namespace Erp.UI.Lib
{
    public delegate void FileTransferCompleteHandler(object sender, EventArgs e);

    /// <summary>Copies the server's files into the client folder, then hands on to the transaction.</summary>
    public class ExportFileHelper
    {
        private readonly IEpiTransactionExport trans;
        public string ClientPath;
        public List<string> ExportFileList;
        public bool DisplayMessage = true;
        public event FileTransferCompleteHandler FileTransferComplete;

        public ExportFileHelper(IEpiTransactionExport trans) { this.trans = trans; }

        public void StartExport()
        {
            IEpiTranBehavior behavior = trans as IEpiTranBehavior;
            if (behavior != null) behavior.PushStatusText("Copying files to " + ClientPath, true);
            foreach (string file in ExportFileList)
                File.Copy(file, Path.Combine(ClientPath, Path.GetFileName(file)), true);
            if (behavior != null) behavior.PopStatus();
            trans.ExportFile(Path.GetDirectoryName(ExportFileList[0]), ExportFileList);
            if (DisplayMessage) EpiMessageBox.Show("The files were copied to " + ClientPath);
            if (FileTransferComplete != null) FileTransferComplete(this, EventArgs.Empty);
        }
    }
}

namespace Ice.Lib.Framework
{
    public enum TransactionEvent { None, OnBeforeRowInsert, SysCloseForm }
    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);

    public class Win2WebArgs { }
    public class EpiRetrievalSequencer { public EpiRetrievalSequencer(EpiTransaction trans) { } }
    public class EpiAdapter { public string PrimarySearchForm { get; set; } }

    public class LaunchFormOptions
    {
        public object ValueIn { get; set; }
        public bool IsModal { get; set; }
    }

    public static class EpiString
    {
        private static ResourceManager strings;

        internal static void Load(Assembly assembly)
        {
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".Strings.resources"));
            if (name != null) strings = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
        }

        public static string GetString(string key) { return (strings == null ? null : strings.GetString(key)) ?? key; }
    }

    /// <summary>Starts another program of the client by name: the class Launch in that namespace.</summary>
    public static class ProcessCaller
    {
        public static void LaunchForm(object sender, string name, object valueIn)
        {
            LaunchForm(sender, name, new LaunchFormOptions { ValueIn = valueIn });
        }

        public static void LaunchForm(object sender, string name, LaunchFormOptions options)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name + ".Launch")).FirstOrDefault(t => t != null);
            if (type == null)
            {
                EpiMessageBox.Show("The program " + name + " is not available.");
                return;
            }
            EpiBaseLaunch launch = (EpiBaseLaunch)Activator.CreateInstance(type);
            launch.Session = ((EpiBaseForm)sender).oTrans.CoreSession;
            launch.Options = options;
            launch.Start();
        }
    }

    /// <summary>What the host creates: it makes the transaction and form, loads, then shows the form.</summary>
    public abstract class EpiBaseLaunch
    {
        public EpiTransaction lTrans;
        public EpiBaseForm lForm;
        public Session Session { get; set; }
        public LaunchFormOptions Options { get; set; }

        protected virtual void InitializeLaunch() { }

        public virtual void Start()
        {
            InitializeLaunch();
            lTrans.TransactionLoad();
            if (Options != null && Options.IsModal) lForm.ShowDialog();
            else lForm.Show();
        }
    }

    public class EpiNotifyArgs : EventArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type)
        {
            Sender = sender;
            Row = row;
            NotifyType = type;
        }
        public object Sender { get; }
        public int Row { get; }
        public EpiTransaction.NotifyType NotifyType { get; }
    }

    /// <summary>
    /// A view of one table with a current row. Each change of the rows or of the current row
    /// reloads the bound controls, applies the row rules to them and notifies the listeners.
    /// </summary>
    public class EpiDataView
    {
        private DataView view;
        private int row = -1;
        private bool loading;
        internal string ViewName;
        internal EpiDataView Parent;
        internal readonly List<EpiDataView> Children = new List<EpiDataView>();
        internal readonly List<Control> Bound = new List<Control>();
        private readonly List<RowRule> rules = new List<RowRule>();
        public event EpiViewNotification EpiViewNotification;

        public DataView dataView
        {
            get { return view; }
            set
            {
                if (view != null) view.ListChanged -= ListChanged;
                view = value;
                view.ListChanged += ListChanged;
                row = view.Count > 0 ? 0 : -1;
            }
        }

        public int Row
        {
            get { return row; }
            set { row = value; Notify(new EpiNotifyArgs(this, value, EpiTransaction.NotifyType.Initialize)); }
        }

        public bool HasRow { get { return view != null && row >= 0 && row < view.Count; } }

        public void AddRowRule(RowRule rule) { rules.Add(rule); }

        private void ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            Row = row >= view.Count || (row < 0 && view.Count > 0) ? view.Count - 1 : row;
        }

        public void Notify(EpiNotifyArgs args)
        {
            Load();
            foreach (EpiDataView child in Children)
            {
                child.dataView = HasRow ? view[row].CreateChildView(child.view.Table.ParentRelations[0]) : new DataView(child.view.Table, "1 = 0", "", DataViewRowState.CurrentRows);
                child.Notify(args);
            }
            if (EpiViewNotification != null) EpiViewNotification(this, args);
        }

        internal void Bind(Control control)
        {
            Bound.Add(control);
            control.Validated += (s, e) => Write(control);
            if (control is CheckBox) ((CheckBox)control).CheckedChanged += (s, e) => Write(control);
            if (control is ComboBox) ((ComboBox)control).SelectedIndexChanged += (s, e) => Write(control);
        }

        internal static string Column(IEpiBound control) { return control.EpiBinding.Substring(control.EpiBinding.IndexOf('.') + 1); }

        private void Load()
        {
            loading = true;
            try
            {
                foreach (Control control in Bound)
                {
                    IEpiBound bound = (IEpiBound)control;
                    string column = Column(bound);
                    bool has = HasRow && view.Table.Columns.Contains(column);
                    bound.EpiValue = has && view[row][column] != DBNull.Value ? view[row][column] : null;
                    control.Enabled = bound.EpiKeyField || HasRow && !(has && true.Equals(view.Table.Columns[column].ExtendedProperties["ReadOnly"]))
                        && !rules.Any(r => r.Matches(view[row]) && r.Actions.Any(a => a.Applies(bound.EpiBinding, bound.EpiKeyField)));
                }
            }
            finally
            {
                loading = false;
            }
        }

        private void Write(Control control)
        {
            IEpiBound bound = (IEpiBound)control;
            string column = Column(bound);
            if (loading || !HasRow || !control.Enabled || !view.Table.Columns.Contains(column)) return;
            object value = bound.EpiValue;
            if (value == null || "".Equals(value) && view.Table.Columns[column].DataType != typeof(string)) value = DBNull.Value;
            if (Convert.ToString(view[row][column]) == Convert.ToString(value)) return;
            try
            {
                view[row].Row[column] = value;
            }
            catch (ArgumentException ex)
            {
                EpiMessageBox.Show(ex.Message);
                Load();
            }
        }
    }

    public class EpiTransaction
    {
        public enum NotifyType { Initialize }

        private readonly EpiBaseLaunch launch;
        private readonly Stack<string> status = new Stack<string>();
        internal EpiDataView Primary;

        public EpiTransaction(object sender)
        {
            launch = (EpiBaseLaunch)sender;
            EpiString.Load(GetType().Assembly);
        }

        public Session CoreSession { get { return launch.Session; } }
        public string Name { get { return GetType().FullName; } }
        public EpiBaseForm EpiBaseForm { get; set; }
        public EpiAdapter PrimaryAdapter { get; set; }
        public UltraStatusPanel StatusPanel { get; set; }
        public Dictionary<string, EpiDataView> EpiDataViews { get; } = new Dictionary<string, EpiDataView>();
        public bool TransChangeData { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }
        protected DataSet SearchResult { get; set; }

        public virtual void TransactionLoad() { }
        public virtual void Dispose(bool disposing) { }
        public void SetCurrentEvent(TransactionEvent e) { CurrentEvent = e; }

        /// <summary>Adds a view, and the AutoAttach view over its table's attachments when the dataset has them.</summary>
        public void Add(string name, EpiDataView view)
        {
            view.ViewName = name;
            EpiDataViews[name] = view;
            if (Primary == null) Primary = view;
            DataTable attachments = view.dataView.Table.DataSet.Tables[name + "Attch"];
            if (attachments == null) return;
            EpiDataView attach = new EpiDataView { ViewName = "AutoAttach" + name, Parent = view, dataView = new DataView(attachments) };
            view.Children.Add(attach);
            EpiDataViews[attach.ViewName] = attach;
        }

        public void PushStatusText(string text, bool hourGlass)
        {
            status.Push(StatusPanel == null ? "" : StatusPanel.Text);
            if (StatusPanel != null) StatusPanel.Text = text;
            if (hourGlass) Cursor.Current = Cursors.WaitCursor;
        }

        public void PopStatus()
        {
            if (StatusPanel != null && status.Count > 0) StatusPanel.Text = status.Pop();
            Cursor.Current = Cursors.Default;
        }

        protected virtual void GetNew() { }
        protected virtual void Update() { }
        protected virtual void Delete(DataRow row) { }
        protected virtual void InvokeSearch(SearchOptions options) { }
        protected virtual void GetByID(string id) { }
        protected virtual void OnButtonClick(string EpiBinding) { }
        internal void ButtonClick(string binding) { OnButtonClick(binding); }

        protected virtual void ClearDataSets()
        {
            foreach (EpiDataView view in EpiDataViews.Values) view.dataView.Table.DataSet.Clear();
        }

        /// <summary>Runs a server call; a refusal is shown to the user and gives false.</summary>
        internal static bool Run(Action call)
        {
            try
            {
                call();
                return true;
            }
            catch (BusinessObjectException ex)
            {
                EpiMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool HasChanges { get { return Primary.dataView.Table.DataSet.HasChanges(); } }
        private string KeyColumn { get { return Primary.dataView.Table.Columns[0].ColumnName; } }

        private void GoTo(string id)
        {
            int i = 0;
            while (i < Primary.dataView.Count && Primary.dataView[i][KeyColumn].ToString() != id) i++;
            Primary.Row = i < Primary.dataView.Count ? i : Primary.dataView.Count - 1;
        }

        public bool OnGetNew()
        {
            if (!Run(GetNew)) return false;
            Primary.Row = Primary.dataView.Count - 1;
            return true;
        }

        public bool OnUpdate()
        {
            if (!HasChanges) return true;
            if (!Run(Update)) return false;
            Primary.Row = Primary.Row;
            return true;
        }

        public void OnUndo()
        {
            Primary.dataView.Table.DataSet.RejectChanges();
            Primary.Row = Math.Min(Primary.Row, Primary.dataView.Count - 1);
        }

        public bool OnDelete()
        {
            if (!Primary.HasRow || EpiMessageBox.Show("Delete this record?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            if (!Run(() => Delete(Primary.dataView[Primary.Row].Row))) return false;
            Primary.Row = Math.Min(Primary.Row, Primary.dataView.Count - 1);
            return true;
        }

        public void OnRefresh()
        {
            string current = Primary.HasRow ? Primary.dataView[Primary.Row][KeyColumn].ToString() : null;
            List<string> ids = Primary.dataView.Cast<DataRowView>().Where(r => r.Row.RowState != DataRowState.Added)
                .Select(r => r[KeyColumn].ToString()).ToList();
            ClearDataSets();
            foreach (string id in ids) Run(() => GetByID(id));
            GoTo(current);
        }

        public bool OnClearDataSets()
        {
            if (HasChanges && EpiMessageBox.Show("Discard the changes that are not saved?", "Clear", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            ClearDataSets();
            return true;
        }

        public void OnInvokeSearch(SearchOptions options)
        {
            if (!Run(() => InvokeSearch(options)) || SearchResult == null) return;
            DataTable found = SearchResult.Tables[0];
            string last = null;
            foreach (int i in SearchPicker.Pick(found, options.DataSetMode == DataSetMode.MultipleDataSets))
            {
                string id = found.Rows[i][KeyColumn].ToString();
                if (Run(() => GetByID(id))) last = id;
            }
            if (last != null) GoTo(last);
        }

        /// <summary>
        /// Accepts the key of a new row or of the current row; any other key loads that record,
        /// and a key the server does not know is refused.
        /// </summary>
        public bool OnValidateKeyField(Control control)
        {
            string id = control.Text;
            if (id == "" || Primary.HasRow && (Primary.dataView[Primary.Row].Row.RowState == DataRowState.Added || Primary.dataView[Primary.Row][KeyColumn].ToString() == id))
                return true;
            if (!Run(() => GetByID(id))) return false;
            GoTo(id);
            return true;
        }
    }

    public class EpiSingleViewTransaction : EpiTransaction
    {
        protected EpiDataView view = new EpiDataView();
        public EpiSingleViewTransaction(object sender) : base(sender) { }
        public EpiDataView View { get { return view; } }
    }
}
