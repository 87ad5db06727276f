namespace Erp.UI.App.NLICPReport
{
    partial class ExportPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.lblEI = new Ice.Lib.Framework.EpiLabel();
            this.txtExportFile = new Ice.Lib.Framework.EpiGroupBox();
            this.grpLastRunInfo = new Ice.Lib.Framework.EpiGroupBox();
            this.txtExportFileName = new Ice.Lib.Framework.EpiTextBox();
            this.txtUser = new Ice.Lib.Framework.EpiTextBox();
            this.btnExportFile = new Ice.Lib.Framework.EpiButton();
            this.dtLastExported = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.lblUser = new Ice.Lib.Framework.EpiLabel();
            this.cmbEI = new Erp.UI.Controls.Combos.ElectronicInterfaceCombo();
            this.lblDate = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportFile)).BeginInit();
            this.txtExportFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLastRunInfo)).BeginInit();
            this.grpLastRunInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastExported)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEI)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEI
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblEI.Appearance = appearance1;
            this.lblEI.EpiGuid = "7caf5f96-0f9f-46de-91f5-7d5ce02d396e";
            this.lblEI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEI.Location = new System.Drawing.Point(6, 19);
            this.lblEI.Name = "lblEI";
            this.lblEI.Size = new System.Drawing.Size(159, 20);
            this.lblEI.TabIndex = 16;
            resources.ApplyResources(this.lblEI, "lblEI");
            // 
            // txtExportFile
            // 
            this.txtExportFile.Controls.Add(this.grpLastRunInfo);
            this.txtExportFile.EpiGuid = "5a397335-6a0b-4938-b3ca-612939b2c248";
            this.txtExportFile.Location = new System.Drawing.Point(0, 0);
            this.txtExportFile.Name = "txtExportFile";
            this.txtExportFile.Size = new System.Drawing.Size(506, 302);
            this.txtExportFile.TabIndex = 17;
            // 
            // grpLastRunInfo
            // 
            this.grpLastRunInfo.Controls.Add(this.txtExportFileName);
            this.grpLastRunInfo.Controls.Add(this.txtUser);
            this.grpLastRunInfo.Controls.Add(this.btnExportFile);
            this.grpLastRunInfo.Controls.Add(this.dtLastExported);
            this.grpLastRunInfo.Controls.Add(this.lblUser);
            this.grpLastRunInfo.Controls.Add(this.cmbEI);
            this.grpLastRunInfo.Controls.Add(this.lblEI);
            this.grpLastRunInfo.Controls.Add(this.lblDate);
            this.grpLastRunInfo.EpiGuid = "273af56e-afe4-46bb-a5ee-219a455c9b65";
            this.grpLastRunInfo.Location = new System.Drawing.Point(6, 6);
            this.grpLastRunInfo.Name = "grpLastRunInfo";
            this.grpLastRunInfo.Size = new System.Drawing.Size(494, 157);
            this.grpLastRunInfo.TabIndex = 18;
            resources.ApplyResources(this.grpLastRunInfo, "grpLastRunInfo");
            // 
            // txtExportFileName
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtExportFileName.Appearance = appearance2;
            this.txtExportFileName.AutoSize = false;
            this.txtExportFileName.DBColumn = "OutputFile";
            this.txtExportFileName.EpiBinding = "NLICPReport.OutputFile";
            this.txtExportFileName.EpiGuid = "cb06e819-78aa-4d99-b946-b52462b2c10b";
            this.txtExportFileName.EpiLabel = "btnExportFile";
            this.txtExportFileName.Location = new System.Drawing.Point(171, 46);
            this.txtExportFileName.Name = "txtExportFileName";
            this.txtExportFileName.Size = new System.Drawing.Size(314, 21);
            this.txtExportFileName.TabIndex = 20;
            // 
            // txtUser
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.txtUser.Appearance = appearance3;
            this.txtUser.AutoSize = false;
            this.txtUser.DBColumn = "LastExportedBy";
            this.txtUser.EpiBinding = "NLICPReport.LastExportedBy";
            this.txtUser.EpiGuid = "08111c43-82d6-4bb6-949c-9c976f6191f8";
            this.txtUser.EpiLabel = "lblUser";
            this.txtUser.Location = new System.Drawing.Point(171, 126);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(144, 21);
            this.txtUser.TabIndex = 3;
            this.txtUser.TabStop = false;
            // 
            // btnExportFile
            // 
            this.btnExportFile.DBColumn = "OutputFileSearch";
            this.btnExportFile.EpiBinding = "NLICPReport.OutputFileSearch";
            this.btnExportFile.EpiGuid = "4cbc11df-c27f-4e87-9b4a-2d96b0351970";
            this.btnExportFile.Location = new System.Drawing.Point(39, 45);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(126, 22);
            this.btnExportFile.TabIndex = 19;
            resources.ApplyResources(this.btnExportFile, "btnExportFile");
            // 
            // dtLastExported
            // 
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtLastExported.Appearance = appearance4;
            this.dtLastExported.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.dtLastExported.DBColumn = "LastExportedDate";
            this.dtLastExported.EpiBinding = "NLICPReport.LastExportedDate";
            this.dtLastExported.EpiGuid = "d89d9db0-7fdb-440e-8bb8-77e42ba88bd0";
            this.dtLastExported.EpiLabel = "lblDate";
            this.dtLastExported.FormatString = "";
            this.dtLastExported.Location = new System.Drawing.Point(171, 99);
            this.dtLastExported.Name = "dtLastExported";
            this.dtLastExported.TabIndex = 2;
            this.dtLastExported.TabStop = false;
            this.dtLastExported.Value = null;
            // 
            // lblUser
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblUser.Appearance = appearance5;
            this.lblUser.EpiGuid = "ab59976f-8743-4f86-9640-117588769c6a";
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblUser.Location = new System.Drawing.Point(6, 126);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(159, 20);
            this.lblUser.TabIndex = 1;
            resources.ApplyResources(this.lblUser, "lblUser");
            // 
            // cmbEI
            // 
            this.cmbEI.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbEI.DBColumn = "EFTHeadUID";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbEI.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbEI.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.cmbEI.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEI.EpiAltSearchMethod = null;
            this.cmbEI.EpiBinding = "NLICPReport.EFTHeadUID";
            this.cmbEI.EpiFiltersAppend = new string[] {
        "Type = \'4\'"};
            this.cmbEI.EpiGuid = "8fb3571f-dc01-43e0-a54a-5f1438a1f9be";
            this.cmbEI.EpiLabel = "lblEI";
            this.cmbEI.Location = new System.Drawing.Point(171, 19);
            this.cmbEI.Name = "cmbEI";
            this.cmbEI.Size = new System.Drawing.Size(314, 22);
            this.cmbEI.TabIndex = 17;
            // 
            // lblDate
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblDate.Appearance = appearance6;
            this.lblDate.EpiGuid = "c3be23db-e6b7-4e13-bfaf-854e8c1867e7";
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDate.Location = new System.Drawing.Point(6, 100);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(159, 20);
            this.lblDate.TabIndex = 0;
            resources.ApplyResources(this.lblDate, "lblDate");
            // 
            // ExportPanel
            // 
            this.Controls.Add(this.txtExportFile);
            this.Name = "ExportPanel";
            this.Size = new System.Drawing.Size(506, 302);
            this.Controls.SetChildIndex(this.txtExportFile, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtExportFile)).EndInit();
            this.txtExportFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpLastRunInfo)).EndInit();
            this.grpLastRunInfo.ResumeLayout(false);
            this.grpLastRunInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastExported)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ice.Lib.Framework.EpiLabel lblEI;
        private Ice.Lib.Framework.EpiGroupBox txtExportFile;
        public Controls.Combos.ElectronicInterfaceCombo cmbEI;
        private Ice.Lib.Framework.EpiGroupBox grpLastRunInfo;
        private Ice.Lib.Framework.EpiLabel lblUser;
        private Ice.Lib.Framework.EpiLabel lblDate;
        private Ice.Lib.Framework.EpiTextBox txtUser;
        private Ice.Lib.Framework.EpiTextBox txtExportFileName;
        private Ice.Lib.Framework.EpiButton btnExportFile;
        public Ice.Lib.Framework.EpiDateTimeEditor dtLastExported;
    }
}
