using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ice.Lib;
using Ice.Lib.Framework;

using Ice.Core;


namespace Erp.UI.App.NLICPReport
{
    public class TransmitStatusPanel : Ice.Lib.Framework.EpiBasePanel
    {
        private System.ComponentModel.IContainer components;

        public TransmitStatusPanel()
        {
            InitializeComponent();
        }

        public TransmitStatusPanel(System.ComponentModel.IContainer container)
        {
            container.Add(this);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Auto Generated - do not modify.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand25 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Erp.UI.App.NLICPReport.TransmitStatusPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.groupBox1 = new Ice.Lib.Framework.EpiGroupBox();
            this.grpStatus = new Ice.Lib.Framework.EpiGroupBox();
            this.cmbStatus = new Ice.Lib.Framework.EpiUltraCombo();
            this.lblStatusMessage = new Ice.Lib.Framework.EpiLabel();
            this.txtStatusMessage = new Ice.Lib.Framework.EpiTextBox();
            this.lblStatus = new Ice.Lib.Framework.EpiLabel();
            this.lblUser = new Ice.Lib.Framework.EpiLabel();
            this.lblDate = new Ice.Lib.Framework.EpiLabel();
            this.txtUser = new Ice.Lib.Framework.EpiTextBox();
            this.dtSentDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStatus)).BeginInit();
            this.grpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatusMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSentDate)).BeginInit();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.grpStatus);
            this.groupBox1.EpiGuid = "7bde5f43-4a3b-4c72-97b7-b4004984b0ac";
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(503, 303);
            this.groupBox1.TabIndex = 16;
            //
            // grpStatus
            //
            this.grpStatus.Controls.Add(this.cmbStatus);
            this.grpStatus.Controls.Add(this.lblStatusMessage);
            this.grpStatus.Controls.Add(this.txtStatusMessage);
            this.grpStatus.Controls.Add(this.lblStatus);
            this.grpStatus.Controls.Add(this.lblUser);
            this.grpStatus.Controls.Add(this.lblDate);
            this.grpStatus.Controls.Add(this.txtUser);
            this.grpStatus.Controls.Add(this.dtSentDate);
            this.grpStatus.EpiGuid = "58982aaa-82ad-4908-86ab-f2f7b0d4a23e";
            this.grpStatus.Location = new System.Drawing.Point(6, 6);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(491, 291);
            this.grpStatus.TabIndex = 21;
            //
            // cmbStatus
            //
            this.cmbStatus.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbStatus.DBColumn = "SentStatus";
            ultraGridBand25.ColHeadersVisible = false;
            ultraGridBand25.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand25.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand25);
            this.cmbStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cmbStatus.EpiBinding = "NLICPReport.SentStatus";
            this.cmbStatus.EpiFieldName = "SentStatus";
            this.cmbStatus.EpiGuid = "c9730a71-b2f8-4e59-bcd4-26c8c2f45ffa";
            this.cmbStatus.EpiLabel = "lblStatus";
            this.cmbStatus.EpiTableName = "NLICPReport";
            this.cmbStatus.IsEpiReadOnly = true;
            this.cmbStatus.Location = new System.Drawing.Point(185, 19);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.ReadOnly = true;
            this.cmbStatus.RetrieveOnActivate = false;
            this.cmbStatus.Size = new System.Drawing.Size(144, 22);
            this.cmbStatus.TabIndex = 29;
            this.cmbStatus.TabStop = false;
            //
            // lblStatusMessage
            //
            resources.ApplyResources(appearance1, "appearance1");
            this.lblStatusMessage.Appearance = appearance1;
            this.lblStatusMessage.EpiGuid = "739bed3e-6f9d-49ac-8320-50be8e2a428d";
            this.lblStatusMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblStatusMessage.Location = new System.Drawing.Point(6, 99);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(159, 20);
            this.lblStatusMessage.TabIndex = 28;
            resources.ApplyResources(this.lblStatusMessage, "lblStatusMessage");
            //
            // txtStatusMessage
            //
            resources.ApplyResources(appearance2, "appearance2");
            this.txtStatusMessage.Appearance = appearance2;
            this.txtStatusMessage.AutoSize = false;
            this.txtStatusMessage.DBColumn = "SentErrorMessage";
            this.txtStatusMessage.EpiBinding = "NLICPReport.SentErrorMessage";
            this.txtStatusMessage.EpiGuid = "0765a14d-7c3a-4801-871e-6dad06edc3cd";
            this.txtStatusMessage.EpiLabel = "lblStatusMessage";
            this.txtStatusMessage.Location = new System.Drawing.Point(6, 122);
            this.txtStatusMessage.Multiline = true;
            this.txtStatusMessage.Name = "txtStatusMessage";
            this.txtStatusMessage.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatusMessage.Size = new System.Drawing.Size(479, 163);
            this.txtStatusMessage.TabIndex = 27;
            this.txtStatusMessage.TabStop = false;
            //
            // lblStatus
            //
            resources.ApplyResources(appearance3, "appearance3");
            this.lblStatus.Appearance = appearance3;
            this.lblStatus.EpiGuid = "45672ef4-35cd-421b-9dfd-4e14bc912309";
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblStatus.Location = new System.Drawing.Point(20, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(159, 20);
            this.lblStatus.TabIndex = 25;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            //
            // lblUser
            //
            resources.ApplyResources(appearance4, "appearance4");
            this.lblUser.Appearance = appearance4;
            this.lblUser.EpiGuid = "d34615ef-2926-461b-901d-a611fe030eb3";
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblUser.Location = new System.Drawing.Point(20, 73);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(159, 20);
            this.lblUser.TabIndex = 24;
            resources.ApplyResources(this.lblUser, "lblUser");
            //
            // lblDate
            //
            resources.ApplyResources(appearance5, "appearance5");
            this.lblDate.Appearance = appearance5;
            this.lblDate.EpiGuid = "652c68ad-237e-4614-805f-c43c9adc84f3";
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDate.Location = new System.Drawing.Point(20, 45);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(159, 20);
            this.lblDate.TabIndex = 4;
            resources.ApplyResources(this.lblDate, "lblDate");
            //
            // txtUser
            //
            resources.ApplyResources(appearance6, "appearance6");
            this.txtUser.Appearance = appearance6;
            this.txtUser.AutoSize = false;
            this.txtUser.DBColumn = "LastSentBy";
            this.txtUser.EpiBinding = "NLICPReport.LastSentBy";
            this.txtUser.EpiGuid = "a156dbee-81ae-416e-a674-cf6cedcea34e";
            this.txtUser.EpiLabel = "lblUser";
            this.txtUser.IsEpiReadOnly = true;
            this.txtUser.Location = new System.Drawing.Point(185, 72);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new System.Drawing.Size(144, 21);
            this.txtUser.TabIndex = 23;
            this.txtUser.TabStop = false;
            //
            // dtSentDate
            //
            appearance7.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtSentDate.Appearance = appearance7;
            this.dtSentDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtSentDate.DBColumn = "LastSentDate";
            this.dtSentDate.EpiBinding = "NLICPReport.LastSentDate";
            this.dtSentDate.EpiGuid = "3a1a6ebb-70fe-4807-9ba6-c58eb9cd8184";
            this.dtSentDate.EpiLabel = "lblDate";
            this.dtSentDate.FormatString = "dd-MMM-yy";
            this.dtSentDate.IsEpiReadOnly = true;
            this.dtSentDate.Location = new System.Drawing.Point(185, 45);
            this.dtSentDate.MaskInput = "";
            this.dtSentDate.Name = "dtSentDate";
            this.dtSentDate.ReadOnly = true;
            this.dtSentDate.TabIndex = 22;
            this.dtSentDate.TabStop = false;
            this.dtSentDate.Value = null;
            //
            // TransmitStatusPanel
            //
            this.Controls.Add(this.groupBox1);
            this.Name = "TransmitStatusPanel";
            this.Size = new System.Drawing.Size(506, 302);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpStatus)).EndInit();
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatusMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSentDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Ice.Lib.Framework.EpiGroupBox groupBox1;
        private Ice.Lib.Framework.EpiGroupBox grpStatus;
        private Ice.Lib.Framework.EpiLabel lblUser;
        private Ice.Lib.Framework.EpiLabel lblDate;
        private Ice.Lib.Framework.EpiTextBox txtUser;
        public Ice.Lib.Framework.EpiDateTimeEditor dtSentDate;
        private Ice.Lib.Framework.EpiLabel lblStatus;
        private Ice.Lib.Framework.EpiLabel lblStatusMessage;
        private Ice.Lib.Framework.EpiTextBox txtStatusMessage;
        private Ice.Lib.Framework.EpiUltraCombo cmbStatus;
    }
}
