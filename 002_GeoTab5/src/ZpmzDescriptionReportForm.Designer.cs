namespace GeoTab5
{
    partial class ZpmzDescriptionReportForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZpmzDescriptionReportForm));
            this.GP_POPISBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsRptPopGp = new GeoTab5.PopulationReportDataSet();
            this.AUT_OVERBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VYHOTOVITELBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VYHOTOVILBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TS_POPISBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnImage = new System.Windows.Forms.Button();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.GP_POPISTableAdapter = new GeoTab5.dsRptPopGpTableAdapters.GP_POPISTableAdapter();
            this.AUT_OVERTableAdapter = new GeoTab5.dsRptPopGpTableAdapters.AUT_OVERTableAdapter();
            this.VYHOTOVITELTableAdapter = new GeoTab5.dsRptPopGpTableAdapters.VYHOTOVITELTableAdapter();
            this.VYHOTOVILTableAdapter = new GeoTab5.dsRptPopGpTableAdapters.VYHOTOVILTableAdapter();
            this.TS_POPISTableAdapter = new GeoTab5.dsRptPopGpTableAdapters.TS_POPISTableAdapter();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.GP_POPISBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRptPopGp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AUT_OVERBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VYHOTOVITELBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VYHOTOVILBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TS_POPISBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // GP_POPISBindingSource
            // 
            this.GP_POPISBindingSource.DataMember = "GP_POPIS";
            this.GP_POPISBindingSource.DataSource = this.dsRptPopGp;
            // 
            // dsRptPopGp
            // 
            this.dsRptPopGp.DataSetName = "dsRptPopGp";
            this.dsRptPopGp.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // AUT_OVERBindingSource
            // 
            this.AUT_OVERBindingSource.DataMember = "AUT_OVER";
            this.AUT_OVERBindingSource.DataSource = this.dsRptPopGp;
            // 
            // VYHOTOVITELBindingSource
            // 
            this.VYHOTOVITELBindingSource.DataMember = "VYHOTOVITEL";
            this.VYHOTOVITELBindingSource.DataSource = this.dsRptPopGp;
            // 
            // VYHOTOVILBindingSource
            // 
            this.VYHOTOVILBindingSource.DataMember = "VYHOTOVIL";
            this.VYHOTOVILBindingSource.DataSource = this.dsRptPopGp;
            // 
            // TS_POPISBindingSource
            // 
            this.TS_POPISBindingSource.DataMember = "TS_POPIS";
            this.TS_POPISBindingSource.DataSource = this.dsRptPopGp;
            // 
            // btnImage
            // 
            this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImage.Location = new System.Drawing.Point(884, 6);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(116, 23);
            this.btnImage.TabIndex = 5;
            this.btnImage.Text = "Export ako obrázok";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            reportDataSource1.Name = "dsPopZpmz";
            reportDataSource1.Value = this.GP_POPISBindingSource;
            reportDataSource2.Name = "aut_over";
            reportDataSource2.Value = this.AUT_OVERBindingSource;
            reportDataSource3.Name = "Vyhotovitel";
            reportDataSource3.Value = this.VYHOTOVITELBindingSource;
            reportDataSource4.Name = "Vyhotovil";
            reportDataSource4.Value = this.VYHOTOVILBindingSource;
            reportDataSource5.Name = "Ts_popis";
            reportDataSource5.Value = this.TS_POPISBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "GeoTab5.repPopisZpmz.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(12, 5);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(990, 560);
            this.reportViewer1.TabIndex = 4;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            // 
            // GP_POPISTableAdapter
            // 
            this.GP_POPISTableAdapter.ClearBeforeFill = true;
            // 
            // AUT_OVERTableAdapter
            // 
            this.AUT_OVERTableAdapter.ClearBeforeFill = true;
            // 
            // VYHOTOVITELTableAdapter
            // 
            this.VYHOTOVITELTableAdapter.ClearBeforeFill = true;
            // 
            // VYHOTOVILTableAdapter
            // 
            this.VYHOTOVILTableAdapter.ClearBeforeFill = true;
            // 
            // TS_POPISTableAdapter
            // 
            this.TS_POPISTableAdapter.ClearBeforeFill = true;
            // 
            // ZpmzDescriptionReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 577);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.reportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTlacPPzpmz";
            this.Text = "Tlačový výstup - popisové pole ZPMZ";
            this.Load += new System.EventHandler(this.frmTlacPPzpmz_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GP_POPISBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRptPopGp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AUT_OVERBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VYHOTOVITELBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VYHOTOVILBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TS_POPISBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnImage;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource GP_POPISBindingSource;
        private PopulationReportDataSet dsRptPopGp;
        private System.Windows.Forms.BindingSource AUT_OVERBindingSource;
        private System.Windows.Forms.BindingSource VYHOTOVITELBindingSource;
        private System.Windows.Forms.BindingSource VYHOTOVILBindingSource;
        private System.Windows.Forms.BindingSource TS_POPISBindingSource;
        private GeoTab5.dsRptPopGpTableAdapters.GP_POPISTableAdapter GP_POPISTableAdapter;
        private GeoTab5.dsRptPopGpTableAdapters.AUT_OVERTableAdapter AUT_OVERTableAdapter;
        private GeoTab5.dsRptPopGpTableAdapters.VYHOTOVITELTableAdapter VYHOTOVITELTableAdapter;
        private GeoTab5.dsRptPopGpTableAdapters.VYHOTOVILTableAdapter VYHOTOVILTableAdapter;
        private GeoTab5.dsRptPopGpTableAdapters.TS_POPISTableAdapter TS_POPISTableAdapter;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
