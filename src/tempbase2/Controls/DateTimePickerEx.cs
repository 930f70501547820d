/*
 * Date-and-time picker that stays collapsed to a read-only text box and expands to show a month
 * calendar, hour/minute/second boxes and an OK button, all by changing the control's height.
 * Clicking the text box or the picture toggles between the two states. OK combines the calendar
 * date with the three time boxes into currDateTime and collapses the control, while leaving it
 * collapses without committing. The time boxes accept typed digits or a click on pop-up grids of
 * preset values. While expanded, a label on a query form found in the main form's container is
 * hidden, and it is shown again on close.
 */
using System;
using tempbase2.Consts;
using System.Windows.Forms;
using System.Drawing;

namespace tempbase2.Controls
{
    public class DateTimePickerEx : UserControl
    {
        #region variables 变量 =========================
        /// <summary>
        /// The committed value; only the Value setter and syncDateTime change it, and closePicker
        /// resets the calendar selection to it.
        /// </summary>
        private DateTime currDateTime = DateTime.Now;
        /// <summary>
        /// True while expanded; pbxShowPicker_Click reads it to choose between opening and closing.
        /// </summary>
        private bool pickerVisible = false;
        /// <summary>
        /// Pixel gap between the calendar bottom and the time row, and below the OK button when
        /// expanded.
        /// </summary>
        private const int PADDING_BOTTOM = 10;
        private const int PICKER_PADDING_RIGHT = 5;
        private const int DEFAULT_PICKER_PADDING = 5;
        /// <summary>
        /// Set by DateTimePickerEx_Load to the last query form found; while it is null the label
        /// toggling is skipped.
        /// </summary>
        private Form parentControl;
        private MonthCalendar monthCalendar;
        private TextBox txtDisplay;
        private PictureBox pbxShowPicker;
        private TextBox txtHour;
        private TextBox txtMinute;
        private TextBox txtSecond;
        private PictureBox pboxTimeIcon;
        private Label label2;
        private Label label1;
        private Button btnOk;
        private Panel pnlHours;
        private TableLayoutPanel tlpHours;
        private Panel pnlMinutes;
        private TableLayoutPanel tlpMinutes;
        private Panel pnlSeconds;
        private TableLayoutPanel tlpSeconds;
        private System.ComponentModel.IContainer components = null;
        #endregion ==============================

        /// <summary>
        /// closePicker runs last, so the control starts collapsed to the height of the text box
        /// row.
        /// </summary>
        public DateTimePickerEx()
        {
            InitializeComponent();
            Init();
            this.closePicker();
        }

        #region Method 方法 =============================
        /// <summary>
        /// Fills the time boxes from currDateTime, which holds the construction time, and aligns
        /// the time row with the calendar bottom. resetPickerBtnPos later moves the row
        /// PADDING_BOTTOM lower.
        /// </summary>
        private void Init()
        {
            // The OK caption is translated only once a language is loaded; otherwise the resource
            // text stays.
            if (Translator.IsLanguageLoaded)
            {
                btnOk.Text = Translator._("确定");
            }
            txtHour.Text = currDateTime.Hour.ToString();
            txtMinute.Text = currDateTime.Minute.ToString();
            txtSecond.Text = currDateTime.Second.ToString();

            btnOk.Top = monthCalendar.Bottom;
            pboxTimeIcon.Top = btnOk.Top;
            txtHour.Top = btnOk.Top;
            txtMinute.Top = btnOk.Top;
            txtSecond.Top = btnOk.Top;
            label1.Top = btnOk.Top;
            label2.Top = btnOk.Top;


            this.initTimeText();
        }

        /// <summary>
        /// Adds 24 hour labels (0 to 23), 12 minute labels (0, 5, ... 55) and 6 second labels (0,
        /// 10, ... 50). The TableLayoutPanels place each label in the next free cell.
        /// </summary>
        private void initTimeText()
        {
            for (int i = 0; i < 24; i++)
            {
                Label lbl = new Label();
                lbl.Text = i.ToString();
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Dock = DockStyle.Fill;
                lbl.Cursor = Cursors.Hand;
                lbl.Click += new EventHandler(lblHour_Click);
                lbl.MouseEnter += new EventHandler(lblTimePanel_MouseEnter);
                lbl.MouseLeave += new EventHandler(lblTimePanel_MouseLeave);
                tlpHours.Controls.Add(lbl);
            }

            for (int i = 0; i < 60; i += 5)
            {
                Label lbl = new Label();
                lbl.Text = i.ToString();
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Dock = DockStyle.Fill;
                lbl.Cursor = Cursors.Hand;
                lbl.Click += new EventHandler(lblMinute_Click);
                lbl.MouseEnter += new EventHandler(lblTimePanel_MouseEnter);
                lbl.MouseLeave += new EventHandler(lblTimePanel_MouseLeave);
                tlpMinutes.Controls.Add(lbl);
            }

            for (int i = 0; i < 60; i += 10)
            {
                Label lbl = new Label();
                lbl.Text = i.ToString();
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Dock = DockStyle.Fill;
                lbl.Cursor = Cursors.Hand;
                lbl.Click += new EventHandler(lblSecond_Click);
                lbl.MouseEnter += new EventHandler(lblTimePanel_MouseEnter);
                lbl.MouseLeave += new EventHandler(lblTimePanel_MouseLeave);
                tlpSeconds.Controls.Add(lbl);
            }
        }

        private void lblTimePanel_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).BackColor = Color.White;
        }

        private void lblTimePanel_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = Control.DefaultBackColor;
        }

        /// <summary>
        /// Centres the calendar with integer division: a width of 300 and a calendar 227 wide give
        /// Left 36. It then puts the time row PADDING_BOTTOM below the calendar and places the
        /// three pop-up panels just above the hour box, at its left edge.
        /// </summary>
        private void resetPickerBtnPos()
        {
            //月历水平居中
            monthCalendar.Left = (Width - monthCalendar.Width) / 2;

            //btn的位置按月历底部计算
            int posTop = monthCalendar.Bottom + PADDING_BOTTOM;
            pboxTimeIcon.Top = posTop;
            txtHour.Top = posTop;
            txtMinute.Top = posTop;
            txtSecond.Top = posTop;
            btnOk.Top = posTop;
            label1.Top = posTop;
            label2.Top = posTop;

            pnlHours.Left = txtHour.Left;
            pnlMinutes.Left = txtHour.Left;
            pnlSeconds.Left = txtHour.Left;
            pnlHours.Top = txtHour.Top - pnlHours.Height;
            pnlMinutes.Top = txtHour.Top - pnlMinutes.Height;
            pnlSeconds.Top = txtHour.Top - pnlSeconds.Height;
        }

        /// <summary>
        /// Collapsed height repeats the text box's top margin below it; a Top of 3 and a Height of
        /// 21 give 27.
        /// </summary>
        public void UpdateUi()
        {
            Height = txtDisplay.Top * 2 + txtDisplay.Height;
        }

        #endregion

        #region Events 事件 =======================
        /// <summary>
        /// When opening, pickerVisible is still false, so the query form's label is hidden; when
        /// closing it is shown. Only opening raises the public Click event.
        /// </summary>
        private void pbxShowPicker_Click(object sender, EventArgs e)
        {
            try
            {
                if (parentControl != null && parentControl is Forms.Query.Base)
                {
                    Forms.Query.Base r = (Forms.Query.Base)parentControl;
                    r.lbDevice.Visible = pickerVisible;
                }
            }
            catch (Exception) { }
            if (pickerVisible) this.closePicker();
            else
            {
                showPicker();
                DateTimePickerEx_Click(sender, e);
            }
        }

        /// <summary>
        /// Refreshes the display text and closes the pop-up grids. It then centres OK vertically on
        /// the hour box's row (an OK 25 high beside a box 21 high sits 2 pixels higher) and grows
        /// the control to PADDING_BOTTOM below the button.
        /// </summary>
        private void showPicker()
        {
            updateDisplay();
            pnlHours.Hide();
            pnlMinutes.Hide();
            pnlSeconds.Hide();
            btnOk.Top = txtHour.Top - (btnOk.Height - txtHour.Height) / 2;
            Height = btnOk.Top + btnOk.Height + PADDING_BOTTOM;
            pickerVisible = true;
        }

        private void closePicker()
        {
            // A date picked without pressing OK is dropped by resetting the calendar to the
            // committed value; the time boxes are not reset here.
            monthCalendar.SelectionStart = currDateTime;
            this.Height = txtDisplay.Top * 2 + txtDisplay.Height;
            // The label is shown again only if the picker was open.
            if (pickerVisible && parentControl is Forms.Query.Base)
                ((Forms.Query.Base)parentControl).lbDevice.Visible = true;
            pickerVisible = false;
        }

        private void updateDisplay()
        {
            txtDisplay.Text = currDateTime.ToString(Default.DateTimeFormat);
        }

        /// <summary>
        /// The getter returns the last committed value, not unconfirmed edits. The setter updates
        /// the calendar, the time boxes and the display text, and refreshes TodayDate to now.
        /// </summary>
        public DateTime Value
        {
            get { return currDateTime; }
            set
            {
                currDateTime = value;
                monthCalendar.SelectionStart = value;
                monthCalendar.TodayDate = DateTime.Now;
                txtHour.Text = value.Hour.ToString();
                txtMinute.Text = value.Minute.ToString();
                txtSecond.Text = value.Second.ToString();
                updateDisplay();
            }
        }

        private void DateTimePickerEx_Resize(object sender, EventArgs e)
        {
            resetPickerBtnPos();
        }

        /// <summary>
        /// Shared by all three time boxes: digits, backspace (char 8) and '.' get through, and
        /// every other key is swallowed.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsNumber(e.KeyChar) || e.KeyChar == Convert.ToChar(8)) == false &&
                e.KeyChar != '.') e.Handled = true;
        }

        /// <summary>
        /// Clamps only values above 23, so typing 30 becomes "23". Text that does not parse is left
        /// for syncDateTime to reject.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            int maxHour = 23;
            TextBox txt = sender as TextBox;
            int currHour;
            if (!int.TryParse(txt.Text, out currHour)) return;
            if (currHour > maxHour) txt.Text = maxHour.ToString();
        }

        /// <summary>
        /// Also handles txtSecond, clamping anything above 59 to 59 in the same way.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            int maxMinute = 59;
            TextBox txt = sender as TextBox;
            int currMinute;
            if (!int.TryParse(txt.Text, out currMinute)) return;
            if (currMinute > maxMinute) txt.Text = maxMinute.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            syncDateTime();
            closePicker();
        }

        /// <summary>
        /// Combines the calendar date with the three box numbers. A failed conversion or an
        /// out-of-range part, such as an empty minute box, leaves currDateTime and the display
        /// unchanged.
        /// </summary>
        private void syncDateTime()
        {
            try
            {
                DateTime currDate = monthCalendar.SelectionStart.Date;
                int hour = Convert.ToInt32(txtHour.Text);
                int minute = Convert.ToInt32(txtMinute.Text);
                int second = Convert.ToInt32(txtSecond.Text);
                currDateTime = new DateTime(currDate.Year, currDate.Month, currDate.Day, hour, minute, second);
                updateDisplay();
            }
            catch (Exception) { }
        }

        #region 设置时间 =================

        /// <summary>
        /// Toggles the hour grid and closes the other two, so at most one pop-up is open; opening
        /// it also selects the box text.
        /// </summary>
        private void txtHour_Click(object sender, EventArgs e)
        {
            if (!pnlHours.Visible)
            {
                pnlHours.Show();
                txtHour.SelectAll();
            }
            else
            {
                pnlHours.Hide();
            }
            pnlMinutes.Hide();
            pnlSeconds.Hide();
        }
        /// <summary>
        /// Copies the clicked label's number into the box, which runs the clamp handler, then
        /// closes the grid.
        /// </summary>
        private void lblHour_Click(object sender, EventArgs e)
        {
            txtHour.Text = (sender as Label).Text;
            pnlHours.Hide();
        }
        private void txtMinute_Click(object sender, EventArgs e)
        {
            if (!pnlMinutes.Visible)
            {
                pnlMinutes.Show();
                txtMinute.SelectAll();
            }
            else
            {
                pnlMinutes.Hide();
            }
            pnlHours.Hide();
            pnlSeconds.Hide();
        }
        private void lblMinute_Click(object sender, EventArgs e)
        {
            txtMinute.Text = (sender as Label).Text;
            pnlMinutes.Hide();
        }
        private void txtSecond_Click(object sender, EventArgs e)
        {
            if (!pnlSeconds.Visible)
            {
                pnlSeconds.Show();
                txtSecond.SelectAll();
            }
            else
            {
                pnlSeconds.Hide();
            }
            pnlHours.Hide();
            pnlMinutes.Hide();
        }
        private void lblSecond_Click(object sender, EventArgs e)
        {
            txtSecond.Text = (sender as Label).Text;
            pnlSeconds.Hide();
        }

        #endregion
        #region ETextChanged event 文本变化事件 ==========
        /// <summary>
        /// Raised whenever the display text actually changes; the sender is the text box.
        /// </summary>
        public event EventHandler ETextChanged;
        private void txtDisplay_TextChanged(object sender, EventArgs e)
        {
            if (ETextChanged != null)
                ETextChanged(sender, e);
        }
        #endregion
        #region Leave event 失去焦点事件 ==============
        /// <summary>
        /// Losing focus collapses the control without committing the edits.
        /// </summary>
        private void DateTimePickerEx_Leave(object sender, EventArgs e)
        {
            closePicker();
        }
        #endregion
        #region Click event 点击事件 ==================
        /// <summary>
        /// Raised by pbxShowPicker_Click only when the picker opens.
        /// </summary>
        public event EventHandler Click;
        private void DateTimePickerEx_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }
        #endregion

        #region MonthCalendar VisiableChanged 事件 ========

        /// <summary>
        /// The time row and panels follow the calendar each time it is shown or hidden, just as on
        /// resize.
        /// </summary>
        private void monthCalendar_VisibleChanged(object sender, EventArgs e)
        {
            resetPickerBtnPos();
        }

        #endregion

        /// <summary>
        /// Searches the open forms for MainForm and keeps the last query form among its container's
        /// children. Errors are ignored, which leaves parentControl as it was.
        /// </summary>
        private void DateTimePickerEx_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is MainForm)
                    {
                        MainForm main = (MainForm)form;
                        foreach (Control r in main.pnlContainer.Controls)
                        {
                            if (r is Forms.Query.Base)
                            {
                                parentControl = (Forms.Query.Base)r;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and texts come from the resource file through ApplyResources. Both the
        /// text box and the picture open the picker, the picture on double-click as well, and the
        /// calendar allows one selected day.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimePickerEx));
            this.monthCalendar = new MonthCalendar();
            this.txtDisplay = new TextBox();
            this.pbxShowPicker = new PictureBox();
            this.txtHour = new TextBox();
            this.txtMinute = new TextBox();
            this.txtSecond = new TextBox();
            this.pboxTimeIcon = new PictureBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnOk = new Button();
            this.pnlHours = new Panel();
            this.tlpHours = new TableLayoutPanel();
            this.pnlMinutes = new Panel();
            this.tlpMinutes = new TableLayoutPanel();
            this.pnlSeconds = new Panel();
            this.tlpSeconds = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTimeIcon)).BeginInit();
            this.pnlHours.SuspendLayout();
            this.pnlMinutes.SuspendLayout();
            this.pnlSeconds.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.monthCalendar, "monthCalendar");
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.ShowTodayCircle = false;
            this.monthCalendar.VisibleChanged += new EventHandler(this.monthCalendar_VisibleChanged);
            resources.ApplyResources(this.txtDisplay, "txtDisplay");
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Click += new EventHandler(this.pbxShowPicker_Click);
            this.txtDisplay.TextChanged += new EventHandler(this.txtDisplay_TextChanged);
            resources.ApplyResources(this.pbxShowPicker, "pbxShowPicker");
            this.pbxShowPicker.Name = "pbxShowPicker";
            this.pbxShowPicker.TabStop = false;
            this.pbxShowPicker.Click += new EventHandler(this.pbxShowPicker_Click);
            this.pbxShowPicker.DoubleClick += new EventHandler(this.pbxShowPicker_Click);
            resources.ApplyResources(this.txtHour, "txtHour");
            this.txtHour.Name = "txtHour";
            this.txtHour.Click += new EventHandler(this.txtHour_Click);
            this.txtHour.TextChanged += new EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            resources.ApplyResources(this.txtMinute, "txtMinute");
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Click += new EventHandler(this.txtMinute_Click);
            this.txtMinute.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            resources.ApplyResources(this.txtSecond, "txtSecond");
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.Click += new EventHandler(this.txtSecond_Click);
            this.txtSecond.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtSecond.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            resources.ApplyResources(this.pboxTimeIcon, "pboxTimeIcon");
            this.pboxTimeIcon.Name = "pboxTimeIcon";
            this.pboxTimeIcon.TabStop = false;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.pnlHours.BorderStyle = BorderStyle.Fixed3D;
            this.pnlHours.Controls.Add(this.tlpHours);
            resources.ApplyResources(this.pnlHours, "pnlHours");
            this.pnlHours.Name = "pnlHours";
            resources.ApplyResources(this.tlpHours, "tlpHours");
            this.tlpHours.Name = "tlpHours";
            this.tlpHours.TabStop = true;
            this.pnlMinutes.BorderStyle = BorderStyle.Fixed3D;
            this.pnlMinutes.Controls.Add(this.tlpMinutes);
            resources.ApplyResources(this.pnlMinutes, "pnlMinutes");
            this.pnlMinutes.Name = "pnlMinutes";
            resources.ApplyResources(this.tlpMinutes, "tlpMinutes");
            this.tlpMinutes.Name = "tlpMinutes";
            this.tlpMinutes.TabStop = true;
            this.pnlSeconds.BorderStyle = BorderStyle.Fixed3D;
            this.pnlSeconds.Controls.Add(this.tlpSeconds);
            resources.ApplyResources(this.pnlSeconds, "pnlSeconds");
            this.pnlSeconds.Name = "pnlSeconds";
            resources.ApplyResources(this.tlpSeconds, "tlpSeconds");
            this.tlpSeconds.Name = "tlpSeconds";
            this.tlpSeconds.TabStop = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlSeconds);
            this.Controls.Add(this.pnlMinutes);
            this.Controls.Add(this.pnlHours);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSecond);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.txtMinute);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pboxTimeIcon);
            this.Controls.Add(this.pbxShowPicker);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.monthCalendar);
            this.Name = "DateTimePickerEx";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.DateTimePickerEx_Load);
            this.Leave += new EventHandler(this.DateTimePickerEx_Leave);
            this.Resize += new EventHandler(this.DateTimePickerEx_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTimeIcon)).EndInit();
            this.pnlHours.ResumeLayout(false);
            this.pnlMinutes.ResumeLayout(false);
            this.pnlSeconds.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
