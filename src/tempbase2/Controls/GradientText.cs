/*
 * Fills the control with a mirrored horizontal gradient and centres a caption label over it. The
 * background panel's Paint handler fades from BackGroundColor at both edges to GradientColor in
 * the middle. Activated switches the centre colour and the text colour, then repaints. Clicks on
 * the label are raised as the control's own Click, and font changes are copied to the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    [DefaultEvent("Click")]
    [DefaultProperty("Title")]

    public partial class GradientText : UserControl
    {

        #region ------------- Propertys ------------
        /// <summary>
        /// Edge colour of both gradient halves; when Activated is false it also becomes the centre
        /// colour, which makes the fill flat.
        /// </summary>
        Color BackGroundColor { get; set; }

        /// <summary>
        /// Centre colour where the two gradient halves meet; Activated sets it to white or back to
        /// BackGroundColor.
        /// </summary>
        Color GradientColor { get; set; }

        public string Title
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }

        private bool _activated = false;

        [Browsable(false)]
        public bool Activated
        {
            get
            {
                return _activated;
            }
            set
            {
                _activated = value;

                if (_activated)
                {
                    ForeColor = Color.FromArgb(220, 45, 49);
                    GradientColor = Color.White;
                }
                else
                {
                    ForeColor = Color.White;
                    GradientColor = BackGroundColor;
                }

                // The label carries its own ForeColor from the designer, so it must be set
                // explicitly; Invalidate makes the panel repaint with the new GradientColor.
                lbText.ForeColor = ForeColor;
                pnlBackground.Invalidate();
            }
        }

        #endregion ----------- Propertys ---------- 

        #region ------------ Construct ----------
        public GradientText()
        {
            InitializeComponent();
            BackGroundColor = Color.FromArgb(0, 162, 233);
            GradientColor = Color.FromArgb(0, 162, 233);

            // The docked label covers the whole panel and receives the mouse clicks, so they are
            // raised again as this control's Click.
            lbText.Click += new EventHandler(LbText_Click);
        }

        private void LbText_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The designer gives the label an explicit Font, so a new control Font has to be
            // copied over.
            lbText.Font = Font;
        }

        #endregion ---------- Construct -------------

        #region ------------ Methods --------------

        private void pnlBackground_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            int backGroundWidthHalf = pnlBackground.Width / 2;
            // The right half takes the remainder so odd widths leave no gap: a width of 301 gives
            // 150 on the left and 151 on the right.
            int backGroundWidthHalfLeft = pnlBackground.Width - backGroundWidthHalf;

            Rectangle rectangleLeft = new Rectangle(pnlBackground.Location.X, pnlBackground.Location.Y, backGroundWidthHalf, pnlBackground.Height);
            Rectangle rectangleRight = new Rectangle(pnlBackground.Location.X + backGroundWidthHalf, pnlBackground.Location.Y, backGroundWidthHalfLeft, pnlBackground.Height);

            Brush brushLeft = new System.Drawing.Drawing2D.LinearGradientBrush(rectangleLeft, BackGroundColor, GradientColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            // The colours are swapped for the right brush, so the two halves mirror each other and
            // meet at GradientColor in the centre.
            Brush brushRight = new System.Drawing.Drawing2D.LinearGradientBrush(rectangleRight, GradientColor, BackGroundColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

            g.FillRectangle(brushLeft, rectangleLeft);
            g.FillRectangle(brushRight, rectangleRight);
        }

        #endregion ---------- Methods ----------- 
    }
}
