/*
 * Fills the panel with one grid bound to the NLICPReport view. InitializeComponent sets the grid
 * up between BeginInit/EndInit and SuspendLayout/ResumeLayout, so its settings and the panel's
 * layout are applied once, at the end.
 */
using System.ComponentModel;

using Ice.Lib.Framework;

namespace Erp.UI.App.NLICPReport
{
    /// <summary>
    /// List sheet: the loaded reports in a grid over the NLICPReport view. The form hooks the grid's
    /// row insert, rows delete and key events.
    /// </summary>
    public class ListPanel : EpiBasePanel
    {
        public Ice.Lib.Framework.EpiUltraGrid GrdList;
        private System.ComponentModel.IContainer components;

        public ListPanel()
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
            this.GrdList = new Ice.Lib.Framework.EpiUltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.GrdList)).BeginInit();
            this.SuspendLayout();
            // 
            // GrdList
            // 
            this.GrdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrdList.EpiBinding = "NLICPReport";
            this.GrdList.EpiGuid = "b3f1c6d2-8e4a-4f7b-9c5d-6a2e8f1b3d67";
            this.GrdList.Location = new System.Drawing.Point(0, 0);
            this.GrdList.Name = "GrdList";
            this.GrdList.Size = new System.Drawing.Size(506, 302);
            this.GrdList.TabIndex = 0;
            // 
            // ListPanel
            // 
            this.Controls.Add(this.GrdList);
            this.Name = "ListPanel";
            this.Size = new System.Drawing.Size(506, 302);
            ((System.ComponentModel.ISupportInitialize)(this.GrdList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
