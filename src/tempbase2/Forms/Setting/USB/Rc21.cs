/*
 * Builds a BaseOld settings form for a USBParameters object. It loads the values when it is
 * constructed and saves them from the save button only after validation passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using tempbase2.Models;

namespace tempbase2.Forms.Setting.USB
{
    public class Rc21 : BaseOld
    {
        private System.ComponentModel.IContainer components = null;

        public Rc21(USBParameters p)
        {
            // The form layout and the save handler are set up before LoadParameters fills in the
            // values.
            InitializeComponent();
            LoadParameters(p);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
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
            this.ClientSize = new Size(942, 590);
            this.Name = "Rc21";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }   
}
