// Stand-in for the client framework's form, panels and bound controls. A control whose EpiBinding
// is View.Column shows that column of the view's current row and writes the user's edits back.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    public interface IEpiBound
    {
        string EpiBinding { get; }
        bool EpiKeyField { get; }
        object EpiValue { get; set; }
    }

    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    public class EpiTreeBinding
    {
        public EpiTreeBinding(string binding, int imageIndex) { Binding = binding; }
        public string Binding { get; }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public object EpiSelectedSheet { get; set; }
    }

    public class EpiLabel : Label
    {
        public Appearance Appearance { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A marker such as Posted or Submitted.</summary>
    public class EpiShape : Label
    {
        public EpiShape()
        {
            BorderStyle = BorderStyle.FixedSingle;
            TextAlign = ContentAlignment.MiddleCenter;
            ForeColor = Color.DarkGreen;
        }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public EpiTransaction EpiTransaction { get; set; }
    }

    public class EpiButton : Button, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public object EpiValue { get { return null; } set { } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!string.IsNullOrEmpty(EpiBinding)) ((EpiBaseForm)FindForm()).oTrans.ButtonClick(EpiBinding);
        }
    }

    public class EpiTextBox : TextBox, ISupportInitialize, IEpiBound
    {
        public Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public string EpiLabel { get; set; }
        public bool IsEpiReadOnly { get; set; }
        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        public object EpiValue { get { return Text; } set { Text = Convert.ToString(value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A date editor that shows its value in FormatString and reads what the user types.</summary>
    public class EpiDateTimeEditor : TextBox, ISupportInitialize, IEpiBound
    {
        public Appearance Appearance { get; set; }
        public AutoFillDate AutoFillDate { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public string EpiLabel { get; set; }
        public string FormatString { get; set; }
        public bool IsEpiReadOnly { get; set; }
        /// <summary>
        /// MaskInput and AutoFillDate are only stored: the box takes any text, and Value is null
        /// for text that neither FormatString nor a general parse reads, unlike the library's
        /// masked date editors, which keep input to their mask.
        /// </summary>
        public string MaskInput { get; set; }

        public object Value
        {
            get
            {
                DateTime date;
                return DateTime.TryParseExact(Text, FormatString, null, System.Globalization.DateTimeStyles.None, out date) || DateTime.TryParse(Text, out date) ? (object)date : null;
            }
            set { Text = value is DateTime ? ((DateTime)value).ToString(string.IsNullOrEmpty(FormatString) ? "d" : FormatString) : ""; }
        }

        public object EpiValue { get { return Value; } set { Value = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiCheckBox : CheckBox, ISupportInitialize, IEpiBound
    {
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public string EpiLabel { get; set; }
        public object EpiValue { get { return Checked; } set { Checked = value is bool && (bool)value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A code combo: lists the codes and descriptions the server declares for its column ("code|text;...").</summary>
    public class EpiUltraCombo : UltraCombo, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiFieldName { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }
        public string EpiLabel { get; set; }
        public string EpiTableName { get; set; }
        public bool RetrieveOnActivate { get; set; }
        public bool IsEpiReadOnly { get; set; }
        public bool ReadOnly { get; set; }

        public object EpiValue
        {
            get { return SelectedValue; }
            set { if (value == null) SelectedIndex = -1; else SelectedValue = value; }
        }

        protected internal virtual void Fill(EpiTransaction trans, DataColumn column)
        {
            DataTable codes = new DataTable();
            codes.Columns.Add("Code", column.DataType);
            codes.Columns.Add("Description");
            foreach (string code in Convert.ToString(column.ExtendedProperties["CodeList"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                codes.Rows.Add(code.Split('|'));
            Fill(codes);
        }

        protected void Fill(DataTable list)
        {
            DisplayMember = list.Columns[1].ColumnName;
            ValueMember = list.Columns[0].ColumnName;
            DataSource = list;
        }
    }

    /// <summary>The navigation combo: lists the view's rows and moves the current row.</summary>
    public class EpiUltraComboPlus : ComboBox
    {
        private EpiDataView view;
        private string column;
        public EpiUltraComboPlus() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public bool ChangesRows { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }
        public EpiUltraComboPlus EpiCombo { get { return this; } }
        public void SetColumnFilter(string[] columns) { column = columns[0]; }

        internal void Attach(EpiDataView view)
        {
            this.view = view;
            column = column ?? EpiBinding.Split('.')[1];
            view.EpiViewNotification += (v, a) =>
            {
                BeginUpdate();
                Items.Clear();
                foreach (DataRowView row in view.dataView) Items.Add(row[column].ToString());
                SelectedIndex = view.HasRow ? view.Row : -1;
                EndUpdate();
            };
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (ChangesRows && SelectedIndex != view.Row) view.Row = SelectedIndex;
        }
    }

    /// <summary>The list grid: shows the view's rows and moves the current row.</summary>
    public class EpiUltraGrid : UltraGrid
    {
        private EpiDataView view;
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        internal void Attach(EpiDataView view)
        {
            this.view = view;
            DataSource = view.dataView;
            view.dataView.ListChanged += (s, e) => ShowRow();
            view.EpiViewNotification += (v, a) => ShowRow();
        }

        /// <summary>
        /// Selects the view's current row once the grid's own list has taken the view's change: moving
        /// before that would make the list manager fail, and the data view then drops the change.
        /// </summary>
        private void ShowRow()
        {
            DataGridViewColumn first = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            if (first != null && view.HasRow && Rows.Count == view.dataView.Count && (CurrentRow == null || CurrentRow.Index != view.Row))
                CurrentCell = Rows[view.Row].Cells[first.Index];
        }

        /// <summary>Moves the view to the user's row; a move made while the grid takes in a change of the view is not the user's.</summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (view != null && CurrentRow != null && CurrentRow.Index != view.Row && Rows.Count == view.dataView.Count) view.Row = CurrentRow.Index;
        }

        public void FocusFirstVisibleColumn()
        {
            Focus();
            ShowRow();
        }
    }

    public class EpiTreeView : TreeView
    {
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
    }

    /// <summary>Lists the view's rows by the tree binding, each with its attachments under it.</summary>
    public class EpiTreeViewPanel : Panel
    {
        private EpiDataView view;
        private bool building;
        public EpiTreeViewPanel()
        {
            EpiTreeView.Dock = DockStyle.Fill;
            Controls.Add(EpiTreeView);
            EpiTreeView.AfterSelect += (s, e) => { if (!building) Select(e.Node); };
            EpiTreeView.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete) RemoveAttachment(EpiTreeView.SelectedNode); };
        }

        public EpiTreeView EpiTreeView { get; } = new EpiTreeView();
        public string EpiGuid { get; set; }
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
        public bool HasSingleAttachNode { get; set; }
        public ImageList TreeImages { get; set; }

        internal void Attach(EpiDataView view)
        {
            this.view = view;
            view.EpiViewNotification += (v, a) => Build();
        }

        private void Build()
        {
            building = true;
            string column = EpiTreeView.EpiTreeBindings[0].Binding.Split('.')[1];
            EpiTreeView.BeginUpdate();
            EpiTreeView.Nodes.Clear();
            foreach (DataRowView row in view.dataView)
            {
                TreeNode node = EpiTreeView.Nodes.Add(row[column].ToString());
                foreach (DataRow attachment in row.Row.GetChildRows(row.Row.Table.ChildRelations[0]))
                    node.Nodes.Add(attachment["FileName"].ToString()).Tag = attachment;
                node.Expand();
            }
            if (view.HasRow) EpiTreeView.SelectedNode = EpiTreeView.Nodes[view.Row];
            EpiTreeView.EndUpdate();
            building = false;
        }

        private void Select(TreeNode node)
        {
            TreeNode top = node.Parent ?? node;
            if (top.Index != view.Row) view.Row = top.Index;
        }

        private void RemoveAttachment(TreeNode node)
        {
            if (node == null || node.Tag == null) return;
            Select(node);
            EpiDataView attach = view.Children[0];
            int row = attach.dataView.Cast<DataRowView>().ToList().FindIndex(r => r.Row == node.Tag);
            ((EpiBaseForm)FindForm()).RemoveAttachment(attach, row);
            Build();
        }
    }

    /// <summary>
    /// The screen's base form: on load binds its controls to the transaction's views, then calls
    /// SetDisplay and OnFormLoaded; tool clicks go to the OnClick members.
    /// </summary>
    public class EpiBaseForm : Form
    {
        protected internal EpiTransaction oTrans;
        public EpiBaseForm() { }
        public EpiBaseForm(EpiTransaction trans)
        {
            oTrans = trans;
            trans.EpiBaseForm = this;
        }

        public string EpiGuid { get; set; }
        public string SearchName { get; set; }
        public bool ManuallyDisableAttachmentTool { get; set; }

        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            UltraToolbar standard = manager.Toolbars.Find(t => t.Key == "Standard Tools");
            foreach (string key in new[] { "RefreshTool", "ClearTool", "AttachmentTool" })
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedProps.Caption = key.Replace("Tool", "");
                manager.Tools.Add(tool);
                standard.NonInheritedTools.Add(tool);
            }
            manager.ToolClick += (s, e) => ToolClick(e.Tool.Key);
        }

        private void ToolClick(string key)
        {
            if (key != "UndoTool" && key != "ClearTool" && !ValidateChildren()) return;
            switch (key)
            {
                case "NewTool": OnClickNew(); break;
                case "SaveTool": OnClickSave(); break;
                case "DeleteTool": OnClickDelete(); break;
                case "UndoTool": OnClickUndo(); break;
                case "RefreshTool": OnClickRefresh(); break;
                case "ClearTool": OnClickClear(); break;
                case "PrimarySearchTool": OnClickSearch(new SearchOptions(SearchMode.ShowDialog)); break;
                case "ExitTool": Close(); break;
                default: OnClickMiscTool(key); break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (oTrans != null)
            {
                Bind(this);
                foreach (EpiDataView view in oTrans.EpiDataViews.Values) view.Row = view.Row;
            }
            SetDisplay();
            OnFormLoaded();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (oTrans != null) oTrans.Dispose(true);
        }

        private void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                EpiTreeViewPanel tree = control as EpiTreeViewPanel;
                string binding = tree != null ? tree.EpiTreeView.EpiTreeBindings[0].Binding
                    : (string)control.GetType().GetProperty("EpiBinding")?.GetValue(control);
                EpiDataView view;
                if (binding != null && oTrans.EpiDataViews.TryGetValue(binding.Split('.')[0], out view))
                {
                    if (tree != null) tree.Attach(view);
                    else if (control is EpiUltraGrid) ((EpiUltraGrid)control).Attach(view);
                    else if (control is EpiUltraComboPlus) ((EpiUltraComboPlus)control).Attach(view);
                    else
                    {
                        EpiUltraCombo combo = control as EpiUltraCombo;
                        string column = EpiDataView.Column((IEpiBound)control);
                        if (combo != null && view.dataView.Table.Columns.Contains(column)) combo.Fill(oTrans, view.dataView.Table.Columns[column]);
                        view.Bind(control);
                    }
                }
                Bind(control);
            }
        }

        internal void RemoveAttachment(EpiDataView view, int row) { OnRemoveAttachment(view, row); }

        protected virtual void OnRemoveAttachment(EpiDataView View, int Row) { View.dataView[Row].Delete(); }
        protected virtual void SetDisplay() { }
        protected virtual void OnFormLoaded() { }
        protected virtual void OnClickNew() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickRefresh() { }
        protected virtual void OnClickClear() { }
        protected virtual void OnClickMiscTool(string ToolKey) { }
        protected virtual void OnClickSearch(SearchOptions options) { oTrans.OnInvokeSearch(options); }
    }
}
