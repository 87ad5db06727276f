/*
 * Creates the detail, list, transmit status and export sheets and gives each to a pane of one
 * left-docked tab-group area, in that order, with docked indexes 0 to 3. Pane captions come from
 * the panel's resources by pane name. baseDockManager hosts the area in this panel, and EndInit is
 * called only after its panes, area and host are all set.
 */
using System.ComponentModel;

using Ice.Lib.Framework;
using Infragistics.Win.UltraWinDock;

namespace Erp.UI.App.NLICPReport
{
    /// <summary>
    /// The panel the form docks. Its four sheets are the panes of one tab group, so
    /// baseDockManager.PaneFromControl(sheet).IsSelectedTab tells which sheet shows.
    /// </summary>
    public class MainPanel : EpiBasePanel
    {
        public Erp.UI.App.NLICPReport.DetailPanel detailPanel1;
        public Erp.UI.App.NLICPReport.ListPanel listPanel1;
        public Erp.UI.App.NLICPReport.TransmitStatusPanel transmitPanel1;
        public Erp.UI.App.NLICPReport.ExportPanel ExportPanel1;
        public Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
        private System.ComponentModel.IContainer components;

        public MainPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.detailPanel1 = new Erp.UI.App.NLICPReport.DetailPanel();
            this.listPanel1 = new Erp.UI.App.NLICPReport.ListPanel();
            this.transmitPanel1 = new Erp.UI.App.NLICPReport.TransmitStatusPanel();
            this.ExportPanel1 = new Erp.UI.App.NLICPReport.ExportPanel();
            this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // detailPanel1
            // 
            this.detailPanel1.Name = "detailPanel1";
            this.detailPanel1.TabIndex = 0;
            // 
            // listPanel1
            // 
            this.listPanel1.Name = "listPanel1";
            this.listPanel1.TabIndex = 1;
            // 
            // transmitPanel1
            // 
            this.transmitPanel1.Name = "transmitPanel1";
            this.transmitPanel1.TabIndex = 2;
            // 
            // ExportPanel1
            // 
            this.ExportPanel1.Name = "ExportPanel1";
            this.ExportPanel1.TabIndex = 3;
            // 
            // baseDockManager
            // 
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("5e3b1f8a-2c47-4b0e-9d61-7a8c3e2f4b10"));
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0a6d2c91-5f3e-4e8b-b7a2-1c9d4e6f8a21"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("5e3b1f8a-2c47-4b0e-9d61-7a8c3e2f4b10"), 0);
            dockableControlPane1.Control = this.detailPanel1;
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("3f8e1b72-9a4c-4d25-8e6b-2d7f5a9c0b32"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("5e3b1f8a-2c47-4b0e-9d61-7a8c3e2f4b10"), 1);
            dockableControlPane2.Control = this.listPanel1;
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("6b2a9d43-1e7f-4c38-a5d9-3e8a6b1d2c43"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("5e3b1f8a-2c47-4b0e-9d61-7a8c3e2f4b10"), 2);
            dockableControlPane3.Control = this.transmitPanel1;
            resources.ApplyResources(dockableControlPane3, "dockableControlPane3");
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9c4e7f15-3b8a-4d6e-b1c2-4f9b7c3e5d54"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("5e3b1f8a-2c47-4b0e-9d61-7a8c3e2f4b10"), 3);
            dockableControlPane4.Control = this.ExportPanel1;
            resources.ApplyResources(dockableControlPane4, "dockableControlPane4");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2,
            dockableControlPane3,
            dockableControlPane4});
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.baseDockManager.HostControl = this;
            // 
            // MainPanel
            // 
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(668, 410);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
