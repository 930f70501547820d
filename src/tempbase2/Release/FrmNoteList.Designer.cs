using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Release
{
    public partial class FrmNoteList
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TreeView tvReleaseNotes;
        private PictureBox pic_MainLog;
        private Label lblReleaseNotes;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmNoteList));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tvReleaseNotes = new TreeView();
            this.pic_MainLog = new PictureBox();
            this.lblReleaseNotes = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.pic_MainLog).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tvReleaseNotes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pic_MainLog, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblReleaseNotes, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new Size(784, 561);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // tvReleaseNotes
            // 
            this.tvReleaseNotes.BackColor = Color.White;
            this.tvReleaseNotes.BorderStyle = BorderStyle.FixedSingle;
            this.tvReleaseNotes.Dock = DockStyle.Fill;
            this.tvReleaseNotes.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tvReleaseNotes.Indent = 18;
            this.tvReleaseNotes.ItemHeight = 28;
            this.tvReleaseNotes.Location = new Point(0, 0);
            this.tvReleaseNotes.Margin = new Padding(0);
            this.tvReleaseNotes.Name = "tvReleaseNotes";
            this.tvReleaseNotes.ShowLines = false;
            this.tvReleaseNotes.ShowPlusMinus = false;
            this.tvReleaseNotes.ShowRootLines = false;
            this.tvReleaseNotes.Size = new Size(200, 536);
            this.tvReleaseNotes.TabIndex = 27;
            // 
            // pic_MainLog
            // 
            this.pic_MainLog.BackColor = Color.White;
            this.pic_MainLog.Dock = DockStyle.Right;
            this.pic_MainLog.Image = (Image)resources.GetObject("pic_MainLog.Image");
            this.pic_MainLog.Location = new Point(626, 537);
            this.pic_MainLog.Margin = new Padding(3, 1, 5, 1);
            this.pic_MainLog.Name = "pic_MainLog";
            this.pic_MainLog.Size = new Size(153, 23);
            this.pic_MainLog.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic_MainLog.TabIndex = 30;
            this.pic_MainLog.TabStop = false;
            // 
            // lblReleaseNotes
            // 
            this.lblReleaseNotes.BorderStyle = BorderStyle.FixedSingle;
            this.lblReleaseNotes.Dock = DockStyle.Fill;
            this.lblReleaseNotes.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReleaseNotes.Location = new Point(200, 0);
            this.lblReleaseNotes.Margin = new Padding(0);
            this.lblReleaseNotes.Name = "lblReleaseNotes";
            this.lblReleaseNotes.Padding = new Padding(5, 0, 0, 0);
            this.lblReleaseNotes.Size = new Size(584, 536);
            this.lblReleaseNotes.TabIndex = 31;
            // 
            // FrmNoteList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNoteList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.ReleaseNotes_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.pic_MainLog).EndInit();
            this.ResumeLayout(false);
        }
    }
}
