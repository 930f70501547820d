namespace tempbase2.Forms.Misc
{
    partial class ExportFormat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportFormat));
            this.picExportPDF = new System.Windows.Forms.PictureBox();
            this.picExportElt = new System.Windows.Forms.PictureBox();
            this.picExportExcel = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picExportPDFDetail = new System.Windows.Forms.PictureBox();
            this.chkPDFA = new System.Windows.Forms.CheckBox();
            this.chkLmitLine = new System.Windows.Forms.CheckBox();
            this.picImportElt = new System.Windows.Forms.PictureBox();
            this.lbExport = new System.Windows.Forms.Label();
            this.lbImport = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbExport = new System.Windows.Forms.GroupBox();
            this.gbImport = new System.Windows.Forms.GroupBox();
            this.picImportCsv = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picExportPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportElt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportPDFDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImportElt)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbExport.SuspendLayout();
            this.gbImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImportCsv)).BeginInit();
            this.SuspendLayout();
            // 
            // picExportPDF
            // 
            this.picExportPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExportPDF.ErrorImage = null;
            this.picExportPDF.Image = ((System.Drawing.Image)(resources.GetObject("picExportPDF.Image")));
            this.picExportPDF.Location = new System.Drawing.Point(20, 30);
            this.picExportPDF.Name = "picExportPDF";
            this.picExportPDF.Size = new System.Drawing.Size(64, 64);
            this.picExportPDF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExportPDF.TabIndex = 0;
            this.picExportPDF.TabStop = false;
            this.picExportPDF.Click += new System.EventHandler(this.picExportPDF_Click);
            // 
            // picExportElt
            // 
            this.picExportElt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExportElt.ErrorImage = null;
            this.picExportElt.Image = ((System.Drawing.Image)(resources.GetObject("picExportElt.Image")));
            this.picExportElt.Location = new System.Drawing.Point(280, 30);
            this.picExportElt.Name = "picExportElt";
            this.picExportElt.Size = new System.Drawing.Size(64, 64);
            this.picExportElt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExportElt.TabIndex = 1;
            this.picExportElt.TabStop = false;
            this.picExportElt.Click += new System.EventHandler(this.picExportElt_Click);
            // 
            // picExportExcel
            // 
            this.picExportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExportExcel.ErrorImage = null;
            this.picExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("picExportExcel.Image")));
            this.picExportExcel.Location = new System.Drawing.Point(150, 30);
            this.picExportExcel.Name = "picExportExcel";
            this.picExportExcel.Size = new System.Drawing.Size(64, 64);
            this.picExportExcel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExportExcel.TabIndex = 2;
            this.picExportExcel.TabStop = false;
            this.picExportExcel.Click += new System.EventHandler(this.picExportExcel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(3, 26);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(149, 38);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(178, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // picExportPDFDetail
            // 
            this.picExportPDFDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExportPDFDetail.ErrorImage = null;
            this.picExportPDFDetail.Image = ((System.Drawing.Image)(resources.GetObject("picExportPDFDetail.Image")));
            this.picExportPDFDetail.Location = new System.Drawing.Point(112, 19);
            this.picExportPDFDetail.Name = "picExportPDFDetail";
            this.picExportPDFDetail.Size = new System.Drawing.Size(64, 64);
            this.picExportPDFDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExportPDFDetail.TabIndex = 5;
            this.picExportPDFDetail.TabStop = false;
            this.picExportPDFDetail.Visible = false;
            this.picExportPDFDetail.Click += new System.EventHandler(this.picExportPDF_Click);
            // 
            // chkPDFA
            // 
            this.chkPDFA.AutoSize = true;
            this.chkPDFA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPDFA.Location = new System.Drawing.Point(88, 76);
            this.chkPDFA.Name = "chkPDFA";
            this.chkPDFA.Size = new System.Drawing.Size(60, 19);
            this.chkPDFA.TabIndex = 6;
            this.chkPDFA.Text = "PDF/A";
            this.chkPDFA.UseVisualStyleBackColor = true;
            // 
            // chkLmitLine
            // 
            this.chkLmitLine.AutoSize = true;
            this.chkLmitLine.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLmitLine.Location = new System.Drawing.Point(3, 3);
            this.chkLmitLine.Name = "chkLmitLine";
            this.chkLmitLine.Size = new System.Drawing.Size(173, 19);
            this.chkLmitLine.TabIndex = 7;
            this.chkLmitLine.Text = "Display high and low limits";
            this.chkLmitLine.UseVisualStyleBackColor = true;
            this.chkLmitLine.Visible = false;
            this.chkLmitLine.CheckedChanged += new System.EventHandler(this.chkLmitLine_CheckedChanged);
            // 
            // picImportElt
            // 
            this.picImportElt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImportElt.ErrorImage = null;
            this.picImportElt.Image = ((System.Drawing.Image)(resources.GetObject("picImportElt.Image")));
            this.picImportElt.Location = new System.Drawing.Point(20, 30);
            this.picImportElt.Name = "picImportElt";
            this.picImportElt.Size = new System.Drawing.Size(64, 64);
            this.picImportElt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImportElt.TabIndex = 8;
            this.picImportElt.TabStop = false;
            this.picImportElt.Click += new System.EventHandler(this.picImportElt_Click);
            // 
            // lbExport
            // 
            this.lbExport.AutoSize = true;
            this.lbExport.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExport.Location = new System.Drawing.Point(16, -2);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(53, 18);
            this.lbExport.TabIndex = 9;
            this.lbExport.Text = "Export";
            // 
            // lbImport
            // 
            this.lbImport.AutoSize = true;
            this.lbImport.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImport.Location = new System.Drawing.Point(18, -2);
            this.lbImport.Name = "lbImport";
            this.lbImport.Size = new System.Drawing.Size(51, 18);
            this.lbImport.TabIndex = 10;
            this.lbImport.Text = "Import";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkLmitLine);
            this.panel1.Controls.Add(this.picExportPDFDetail);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(-500, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 91);
            this.panel1.TabIndex = 11;
            this.panel1.Visible = false;
            // 
            // gbExport
            // 
            this.gbExport.Controls.Add(this.lbExport);
            this.gbExport.Controls.Add(this.picExportPDF);
            this.gbExport.Controls.Add(this.chkPDFA);
            this.gbExport.Controls.Add(this.picExportExcel);
            this.gbExport.Controls.Add(this.picExportElt);
            this.gbExport.Location = new System.Drawing.Point(20, 25);
            this.gbExport.Name = "gbExport";
            this.gbExport.Size = new System.Drawing.Size(364, 120);
            this.gbExport.TabIndex = 12;
            this.gbExport.TabStop = false;
            // 
            // gbImport
            // 
            this.gbImport.Controls.Add(this.picImportCsv);
            this.gbImport.Controls.Add(this.lbImport);
            this.gbImport.Controls.Add(this.picImportElt);
            this.gbImport.Controls.Add(this.panel1);
            this.gbImport.Location = new System.Drawing.Point(20, 159);
            this.gbImport.Name = "gbImport";
            this.gbImport.Size = new System.Drawing.Size(364, 120);
            this.gbImport.TabIndex = 13;
            this.gbImport.TabStop = false;
            // 
            // picImportCsv
            // 
            this.picImportCsv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImportCsv.ErrorImage = null;
            this.picImportCsv.Image = ((System.Drawing.Image)(resources.GetObject("picImportCsv.Image")));
            this.picImportCsv.Location = new System.Drawing.Point(150, 28);
            this.picImportCsv.Name = "picImportCsv";
            this.picImportCsv.Size = new System.Drawing.Size(64, 64);
            this.picImportCsv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImportCsv.TabIndex = 12;
            this.picImportCsv.TabStop = false;
            this.picImportCsv.Visible = false;
            this.picImportCsv.Click += new System.EventHandler(this.picImportCsv_Click);
            // 
            // ExportFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 301);
            this.Controls.Add(this.gbImport);
            this.Controls.Add(this.gbExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportFormat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExportFormat";
            this.Load += new System.EventHandler(this.ExportFormat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picExportPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportElt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExportPDFDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImportElt)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbExport.ResumeLayout(false);
            this.gbExport.PerformLayout();
            this.gbImport.ResumeLayout(false);
            this.gbImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImportCsv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picExportPDF;
        private System.Windows.Forms.PictureBox picExportElt;
        private System.Windows.Forms.PictureBox picExportExcel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picExportPDFDetail;
        private System.Windows.Forms.CheckBox chkPDFA;
        private System.Windows.Forms.CheckBox chkLmitLine;
        private System.Windows.Forms.PictureBox picImportElt;
        private System.Windows.Forms.Label lbExport;
        private System.Windows.Forms.Label lbImport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbExport;
        private System.Windows.Forms.GroupBox gbImport;
        private System.Windows.Forms.PictureBox picImportCsv;
    }
}
