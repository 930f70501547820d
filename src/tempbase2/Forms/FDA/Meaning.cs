/*
 * Provides a borderless form for maintaining meanings and assigning them to users, with a user
 * list on top, a checkbox list of all meanings below and a hidden overlay panel for adding or
 * renaming. Choosing a user loads that user's meaning IDs and ticks the matching rows, and ticking
 * or unticking a row by mouse writes the assignment straight to the database. Selecting a row
 * records its name and ID, which the edit and remove actions then use. Every successful save or
 * delete reloads the list, which clears that selection. Add, edit, delete and assignment outcomes
 * are logged, and failures are shown in a message box.
 */
using System.Windows.Forms;
using tempbase2.Models;
using tempbase2.Utils;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA
{
    public class Meaning : Base
    {
        /// <summary>
        /// Shared database object used for every load and change in this form.
        /// </summary>
        Db db = Db.GetDb();

        /// <summary>
        /// Name and ID of the row selected in the list. An ID of 0 and an empty name mean nothing
        /// is selected, and edit and remove then do nothing.
        /// </summary>
        string oldMeaningName;
        int oldMeaningID;
        /// <summary>
        /// True when the overlay panel was opened by Add and false when opened by Edit. It decides
        /// both how the panel is filled and which database call Save makes.
        /// </summary>
        bool addMode;

        /// <summary>
        /// User last chosen in the user list; assignment changes are written for this user.
        /// </summary>
        Models.User currUser;
        /// <summary>
        /// Gate for ItemChecked. It is true only after a mouse press in the list, so the Checked
        /// changes that syncUserMeanings makes in code are not written back to the database.
        /// </summary>
        bool canUpdateUserMeaning;

        /// <summary>
        /// Meaning IDs assigned to currUser, used to tick the matching rows.
        /// </summary>
        System.Collections.Generic.List<int> currMeaningIDS = new System.Collections.Generic.List<int>();

        tempbase2.Controls.UserList dgvUsers;
        TableLayoutPanel tlpActions;
        Button btnRemove;
        Panel panel1;
        Panel pnlMeaning;
        Button btnSave;
        TextBox txtMeaningName;
        Label lblMeaningName;
        Button btnEdit;
        Button btnAdd;
        ListView lvMeanings;
        ColumnHeader colMeaningName;
        Button btnCancel;
        ColumnHeader colID;
        ToolTip toolTip1;
        TableLayoutPanel tableLayoutPanel1;
        Panel panel2;
        System.ComponentModel.IContainer components = null;

        public Meaning()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Centres the overlay panel horizontally over the user list and sets it flush with the
        /// list's bottom edge, replacing the centring done in init.
        /// </summary>
        private void Meaning_Load(object sender, System.EventArgs e)
        {
            pnlMeaning.Left = (dgvUsers.Width - pnlMeaning.Width) / 2;
            pnlMeaning.Top = dgvUsers.Height - pnlMeaning.Height;
        }

        private void init()
        {
            loadLang();
            dgvUsers.EUserChanged += userChanged;
            dgvUsers.LoadAllUsers();

            // A 1×20 image list makes each list row 20 pixels tall; no images are ever added to
            // it.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new System.Drawing.Size(1, 20);
            lvMeanings.SmallImageList = imgList;

            loadAllMeanings();

            pnlMeaning.Left = (Width - pnlMeaning.Width) / 2;
            pnlMeaning.Top = (Height - pnlMeaning.Height) / 2;
            // The name column fills the list width, while the ID column keeps width 0 and stays
            // hidden.
            lvMeanings.Columns[0].Width = lvMeanings.Width;
        }


        /// <summary>
        /// Rebuilds the list from the database and stores each ID as the hidden second sub-item's
        /// text. It then clears the selection state and re-ticks rows from currMeaningIDS, with the
        /// gate closed first so those ticks are not saved.
        /// </summary>
        private void loadAllMeanings()
        {
            canUpdateUserMeaning = false;
            System.Collections.Generic.List<tempbase2.Models.Meaning> list = db.LoadAllMeanings();
            lvMeanings.Items.Clear();

            foreach (tempbase2.Models.Meaning meaning in list)
            {
                ListViewItem item = new ListViewItem(meaning.Name);
                item.SubItems.Add(meaning.ID.ToString());
                lvMeanings.Items.Add(item);
            }

            oldMeaningID = 0;
            oldMeaningName = "";
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;

            syncUserMeanings();
        }


        //加载语言
        private void loadLang()
        {
            lblMeaningName.Text = Translator._("签注名称：");
            btnSave.Text = Translator._("保存");
            btnCancel.Text = Translator._("取消");
            btnAdd.Text = Translator._("新增签注");
            btnEdit.Text = Translator._("编辑签注");
            btnRemove.Text = Translator._("删除签注");

            toolTip1.SetToolTip(btnAdd, Translator._("新增签注"));
            toolTip1.SetToolTip(btnEdit, Translator._("编辑签注"));
            toolTip1.SetToolTip(btnRemove, Translator._("删除签注"));

            lvMeanings.Columns[0].Text = Translator._("可用签注");
        }


        private void userChanged(Models.User user)
        {
            currUser = user;
            currMeaningIDS = db.GetUserMeaningIDs(user.ID);
            syncUserMeanings();
        }

        /// <summary>
        /// Ticks a row when its ID text equals any ID in currMeaningIDS. For example, IDs [2, 5]
        /// tick the rows whose ID text is "2" or "5" and untick all others.
        /// </summary>
        private void syncUserMeanings()
        {
            foreach (ListViewItem item in lvMeanings.Items)
            {
                bool selected = false;
                foreach (int meaningID in currMeaningIDS)
                {
                    if (item.SubItems[1].Text == meaningID.ToString())
                    {
                        selected = true;
                    }
                }

                item.Checked = selected;
            }
        }

        private void refreshUsers()
        {
            dgvUsers.LoadAllUsers();
        }


        /// <summary>
        /// Toggles the panel, so a second click on Add closes it. The panel's VisibleChanged
        /// handler empties the name box either way.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            addMode = true;
            pnlMeaning.Visible = !pnlMeaning.Visible;
        }

        /// <summary>
        /// Save is enabled only while the name box has text.
        /// </summary>
        private void txtMeaning_TextChanged(object sender, System.EventArgs e)
        {
            btnSave.Enabled = txtMeaningName.Text.Length > 0;
        }

        /// <summary>
        /// Edit mode is set even when nothing is selected, but the panel is toggled only once a row
        /// has been chosen.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            addMode = false;

            if (oldMeaningName.Length == 0)
            {
                return;
            }

            pnlMeaning.Visible = !pnlMeaning.Visible;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            pnlMeaning.Hide();
        }

        /// <summary>
        /// The duplicate-name check runs before either branch, so it applies to renames too. A
        /// successful add keeps the panel open with an empty, focused box for the next entry, and a
        /// rename hides the panel. Both paths reload the list, which drops the selection.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string meaningName = txtMeaningName.Text;
            if (db.ExistsMeaning(meaningName))
            {
                Message.ShowInfo(Translator._("签注 {0} 已经存在", meaningName));
                txtMeaningName.SelectAll();
                txtMeaningName.Focus();
                return;
            }

            if (addMode)
            {
                if (!db.AddMeaning(meaningName))
                {
                    Message.ShowError(Translator._("新增签注失败"));
                    string failMsg = string.Format(Translator._("新增签注 {0} 失败"), meaningName);
                    logger.Info(Actions.ADD_MEANING, failMsg);
                    return;
                }

                string sucMsg = string.Format(Translator._("新增签注 {0} 成功"), meaningName);
                logger.Info(Actions.ADD_MEANING, sucMsg);

                oldMeaningID = 0;
                oldMeaningName = "";
            }
            else
            {
                if (!db.EditMeaning(oldMeaningName, meaningName))
                {
                    Message.ShowError(Translator._("修改签注失败"));
                    string failMsg = string.Format(Translator._("将签注 {0} 修改为 {1} 失败, "), oldMeaningName, meaningName);
                    logger.Info(Actions.EDIT_MEANING, failMsg);
                    return;
                }

                Message.ShowInfo(Translator._("修改签注成功"));
                string sucMsg = string.Format(Translator._("将签注 {0} 修改为 {1} 成功, "), oldMeaningName, meaningName);
                logger.Info(Actions.EDIT_MEANING, sucMsg);
                pnlMeaning.Hide();
            }

            txtMeaningName.Clear();
            txtMeaningName.Focus();
            loadAllMeanings();
        }

        /// <summary>
        /// Runs on both show and hide. Add mode empties the box, which also disables Save, and edit
        /// mode fills it with the selected name.
        /// </summary>
        private void pnlMeaning_VisibleChanged(object sender, System.EventArgs e)
        {
            if (addMode)
            {
                txtMeaningName.Clear();
            }
            else
            {
                txtMeaningName.Text = oldMeaningName;
            }

            txtMeaningName.Focus();
        }

        /// <summary>
        /// Only Cancel aborts the confirmation, and any other result goes on to delete. On failure
        /// the list is left as it is, and on success it is reloaded.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            if (oldMeaningID == 0)
            {
                return;
            }

            DialogResult dr = Message.ShowConfirm(Translator._("您确定要删除签注 {0} 吗", oldMeaningName));

            if (dr == DialogResult.Cancel)
            {
                return;
            }

            if (!db.DeleteMeaning(oldMeaningID))
            {
                Message.ShowError(Translator._("删除失败"));
                string failMsg = string.Format(Translator._("删除签注 {0} 失败"), oldMeaningName);
                logger.Info(Actions.DELETE_MEANING, failMsg);
            }
            else
            {
                Message.ShowInfo(Translator._("删除成功"));
                string sucMsg = string.Format(Translator._("删除签注 {0} 成功"), oldMeaningName);
                logger.Info(Actions.DELETE_MEANING, sucMsg);
                loadAllMeanings();
            }
        }

        /// <summary>
        /// Fires for deselection as well as selection. Only a selection updates the stored name and
        /// ID, so after a deselection they keep their last values while Edit and Remove are
        /// disabled.
        /// </summary>
        private void lvMeanings_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                oldMeaningName = e.Item.Text;
                oldMeaningID = System.Convert.ToInt32(e.Item.SubItems[1].Text);
                txtMeaningName.Text = e.Item.Text;
            }

            btnEdit.Enabled = e.IsSelected;
            btnRemove.Enabled = e.IsSelected;
        }

        /// <summary>
        /// Blocks resizing of the ID column so it stays hidden at width 0.
        /// </summary>
        private void lvMeanings_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.Cancel = true;
                e.NewWidth = lvMeanings.Columns[1].Width;
            }
        }

        /// <summary>
        /// Writes one assignment change for currUser and, on success, refreshes currMeaningIDS from
        /// the database. Closing the gate afterwards means each mouse press allows at most one
        /// write.
        /// </summary>
        private void lvMeanings_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //如果不是由鼠标点击引发，直接返回
            if (!canUpdateUserMeaning)
            {
                return;
            }

            int meaningID = System.Convert.ToInt32(e.Item.SubItems[1].Text);
            bool result = false;

            if (e.Item.Checked)
            {
                result = db.AddUserMeaning(currUser.ID, meaningID);
            }
            else
            {
                result = db.DeleteUserMeaning(currUser.ID, meaningID);
            }

            if (result)
            {
                currMeaningIDS = db.GetUserMeaningIDs(currUser.ID);
                string sucMsg = string.Format(Translator._("更新用户签注成功 {0}:{1}"), currUser.Username, e.Item.Text);
                logger.Info(Actions.CHANGE_USER_MEANING, sucMsg);
            }
            else
            {
                Message.ShowError(Translator._("更新用户签注失败"));
                string failMsg = string.Format(Translator._("更新用户签注失败 {0}:{1}"), currUser.Username, e.Item.Text);
                logger.Info(Actions.CHANGE_USER_MEANING, failMsg);
            }

            canUpdateUserMeaning = false;
        }

        /// <summary>
        /// Enter saves through the Save button, and character 27 (Escape) hides the panel.
        /// </summary>
        private void txtMeaningName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.PerformClick();
            }
            else if (e.KeyChar == 27)
            {
                pnlMeaning.Hide();
            }
        }

        private void lvMeanings_MouseDown(object sender, MouseEventArgs e)
        {
            canUpdateUserMeaning = true;
        }

        private void lvMeanings_Leave(object sender, System.EventArgs e)
        {
            canUpdateUserMeaning = false;
        }

        /// <summary>
        /// Reloads the user list each time the form is shown or hidden.
        /// </summary>
        private void Meaning_VisibleChanged(object sender, System.EventArgs e)
        {
            dgvUsers.LoadAllUsers();
        }

        /// <summary>
        /// components owns the tooltip, so disposing it releases the tooltip as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table in which the user list (with the hidden overlay panel above it)
        /// and the meaning list split the height equally. The last row is a fixed 41-pixel action
        /// bar docked right. The name box accepts at most 20 characters. Texts set here are
        /// replaced by loadLang.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dgvUsers = new tempbase2.Controls.UserList();
            tlpActions = new TableLayoutPanel();
            btnEdit = new Button();
            btnAdd = new Button();
            btnRemove = new Button();
            panel1 = new Panel();
            lvMeanings = new ListView();
            colMeaningName = new ColumnHeader();
            colID = new ColumnHeader();
            pnlMeaning = new Panel();
            btnCancel = new Button();
            btnSave = new Button();
            txtMeaningName = new TextBox();
            lblMeaningName = new Label();
            toolTip1 = new ToolTip(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            panel2 = new Panel();
            tlpActions.SuspendLayout();
            panel1.SuspendLayout();
            pnlMeaning.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();

            dgvUsers.Dock = DockStyle.Fill;
            dgvUsers.Location = new System.Drawing.Point(0, 0);
            dgvUsers.Margin = new Padding(0);
            dgvUsers.Name = "dgvUsers";
            dgvUsers.Size = new System.Drawing.Size(687, 195);
            dgvUsers.TabIndex = 6;

            tlpActions.ColumnCount = 4;
            tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpActions.Controls.Add(btnEdit, 2, 0);
            tlpActions.Controls.Add(btnAdd, 1, 0);
            tlpActions.Controls.Add(btnRemove, 3, 0);
            tlpActions.Dock = DockStyle.Right;
            tlpActions.Location = new System.Drawing.Point(167, 393);
            tlpActions.Name = "tlpActions";
            tlpActions.RowCount = 1;
            tlpActions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpActions.Size = new System.Drawing.Size(517, 36);
            tlpActions.TabIndex = 5;

            btnEdit.AutoSize = true;
            btnEdit.Dock = DockStyle.Fill;
            btnEdit.Enabled = false;
            btnEdit.Location = new System.Drawing.Point(261, 3);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(123, 30);
            btnEdit.TabIndex = 3;
            btnEdit.Text = "修改签注";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;

            btnAdd.AutoSize = true;
            btnAdd.Dock = DockStyle.Fill;
            btnAdd.Location = new System.Drawing.Point(132, 3);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(123, 30);
            btnAdd.TabIndex = 2;
            btnAdd.Text = "新增签注";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;

            btnRemove.AutoSize = true;
            btnRemove.Dock = DockStyle.Fill;
            btnRemove.Enabled = false;
            btnRemove.Location = new System.Drawing.Point(390, 3);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(124, 30);
            btnRemove.TabIndex = 0;
            btnRemove.Text = "删除签注";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += btnRemove_Click;

            panel1.Controls.Add(lvMeanings);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 195);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(687, 195);
            panel1.TabIndex = 7;

            lvMeanings.CheckBoxes = true;
            lvMeanings.Columns.AddRange(new ColumnHeader[] { colMeaningName, colID });
            lvMeanings.Dock = DockStyle.Fill;
            lvMeanings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lvMeanings.FullRowSelect = true;
            lvMeanings.GridLines = true;
            lvMeanings.HideSelection = false;
            lvMeanings.Location = new System.Drawing.Point(0, 0);
            lvMeanings.Margin = new Padding(0);
            lvMeanings.MultiSelect = false;
            lvMeanings.Name = "lvMeanings";
            lvMeanings.Size = new System.Drawing.Size(687, 195);
            lvMeanings.TabIndex = 2;
            lvMeanings.UseCompatibleStateImageBehavior = false;
            lvMeanings.View = View.Details;
            lvMeanings.ColumnWidthChanging += lvMeanings_ColumnWidthChanging;
            lvMeanings.ItemChecked += lvMeanings_ItemChecked;
            lvMeanings.ItemSelectionChanged += lvMeanings_ItemSelectionChanged;
            lvMeanings.Leave += lvMeanings_Leave;
            lvMeanings.MouseDown += lvMeanings_MouseDown;

            colMeaningName.Text = "可用签注";
            colMeaningName.Width = 600;

            colID.Text = "ID";
            colID.Width = 0;

            pnlMeaning.BorderStyle = BorderStyle.FixedSingle;
            pnlMeaning.Controls.Add(btnCancel);
            pnlMeaning.Controls.Add(btnSave);
            pnlMeaning.Controls.Add(txtMeaningName);
            pnlMeaning.Controls.Add(lblMeaningName);
            pnlMeaning.Location = new System.Drawing.Point(308, 76);
            pnlMeaning.Margin = new Padding(0);
            pnlMeaning.Name = "pnlMeaning";
            pnlMeaning.Size = new System.Drawing.Size(348, 96);
            pnlMeaning.TabIndex = 1;
            pnlMeaning.Visible = false;
            pnlMeaning.VisibleChanged += pnlMeaning_VisibleChanged;

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Location = new System.Drawing.Point(258, 59);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Enabled = false;
            btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.Location = new System.Drawing.Point(177, 59);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 2;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;

            txtMeaningName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtMeaningName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtMeaningName.Location = new System.Drawing.Point(13, 27);
            txtMeaningName.MaxLength = 20;
            txtMeaningName.Name = "txtMeaningName";
            txtMeaningName.Size = new System.Drawing.Size(320, 21);
            txtMeaningName.TabIndex = 1;
            txtMeaningName.TextChanged += txtMeaning_TextChanged;
            txtMeaningName.KeyPress += txtMeaningName_KeyPress;

            lblMeaningName.AutoSize = true;
            lblMeaningName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMeaningName.Location = new System.Drawing.Point(11, 11);
            lblMeaningName.Name = "lblMeaningName";
            lblMeaningName.Size = new System.Drawing.Size(67, 15);
            lblMeaningName.TabIndex = 0;
            lblMeaningName.Text = "签注名称：";

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tlpActions, 0, 2);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add(panel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            tableLayoutPanel1.Size = new System.Drawing.Size(687, 432);
            tableLayoutPanel1.TabIndex = 8;

            panel2.Controls.Add(pnlMeaning);
            panel2.Controls.Add(dgvUsers);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(687, 195);
            panel2.TabIndex = 8;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(687, 432);
            Controls.Add(tableLayoutPanel1);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(3);
            Name = "Meaning";
            Text = "Meaning";
            Load += Meaning_Load;
            VisibleChanged += Meaning_VisibleChanged;
            tlpActions.ResumeLayout(false);
            tlpActions.PerformLayout();
            panel1.ResumeLayout(false);
            pnlMeaning.ResumeLayout(false);
            pnlMeaning.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
