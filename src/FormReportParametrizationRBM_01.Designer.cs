namespace pelveRel
{
    partial class FormReportParametrizationRBM_01
    {
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer rvParametrization01;
        private System.Windows.Forms.BindingSource ClassReportDataTable_Columns_DVR_01BindingSource;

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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportParametrizationRBM_01));
            this.rvParametrization01 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ClassReportDataTable_Columns_DVR_01BindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ClassReportDataTable_Columns_DVR_01BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rvParametrization01
            // 
            this.rvParametrization01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rvParametrization01.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "dsReportDataTable_Columns_DVR_01";
            reportDataSource1.Value = this.ClassReportDataTable_Columns_DVR_01BindingSource;
            this.rvParametrization01.LocalReport.DataSources.Add(reportDataSource1);
            this.rvParametrization01.LocalReport.ReportEmbeddedResource = "pelveRel.ReportParametrizacaoRBM_01.rdlc";
            this.rvParametrization01.Location = new System.Drawing.Point(0, 0);
            this.rvParametrization01.Name = "rvParametrization01";
            this.rvParametrization01.ServerReport.BearerToken = null;
            this.rvParametrization01.Size = new System.Drawing.Size(800, 450);
            this.rvParametrization01.TabIndex = 0;
            // 
            // ClassReportDataTable_Columns_DVR_01BindingSource
            // 
            this.ClassReportDataTable_Columns_DVR_01BindingSource.DataMember = "ClassReportDataTable_Columns_DVR_01";
            // 
            // FormReportParametrizationRBM_01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.rvParametrization01);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormReportParametrizationRBM_01";
            this.Text = "Listagem de parâmetros...";
            this.Load += new System.EventHandler(this.FormReportParametrizationRBM_01_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ClassReportDataTable_Columns_DVR_01BindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
