/*
 * Shows a BaseOld settings form for a USBParameters object. The constructor sets up the form and
 * loads the values, and the save button checks them before saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using tempbase2.Models;

namespace tempbase2.Forms.Setting.USB
{
    public class Rc11p : BaseOld
    {
        private System.ComponentModel.IContainer components = null;

        public Rc11p(USBParameters p)
        {
            InitializeComponent();
            LoadParameters(p);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveParameters runs only when ValidateParameters(true) returns true, so a failed
            // check ends the click without saving.
            if (!ValidateParameters(true)) return;
            SaveParameters();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoSize = true;
            this.ClientSize = new Size(942, 599);
            this.Name = "Rc11p";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RC-11+ Params Settings";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }   
}
