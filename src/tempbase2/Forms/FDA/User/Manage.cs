/*
 * A user-management form that lists users, adds new ones, toggles their status and resets
 * passwords. The grid fills itself through LoadAllUsers and reports selection changes through
 * EUserChanged, which writes the selected user into currUser. The status and reset handlers read
 * currUser and do nothing while it is null. The add and status handlers call LoadAllUsers again
 * after a successful database write so the list shows the change. Each success is written to the
 * logger under its own action.
 */
using System;
using System.Windows.Forms;
using tempbase2.Consts;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA.User
{
    /// <summary>
    /// 用户管理：列出用户，新增用户，启用/停用，重置密码
    /// </summary>
    public partial class Manage : Base
    {
        /// <summary>
        /// Database handle from Db.GetDb; every lookup and write in this form goes through it.
        /// </summary>
        private Db db = Db.GetDb();
        /// <summary>
        /// Stays null until the grid reports a selection; because of the `.Value` reads it is a
        /// nullable struct, so each handler works on its own copy of the selected row.
        /// </summary>
        private Models.User? currUser;

        public Manage()
        {
            InitializeComponent();
            lblUsername.Text = T._("用户名：");
            lblFullname.Text = T._("真实姓名");
            lblPosition.Text = T._("职位");
            lblPassword.Text = T._("初始密码");
            chkAdmin.Text = T._("管理员");
            btnAdd.Text = T._("新增用户");
            btnStatus.Text = T._("启用/停用");
            btnResetPwd.Text = T._("重置密码");
            // The handler is attached before the first load, so a selection the grid reports
            // during that load also reaches currUser.
            dgvUsers.EUserChanged += user => currUser = user;
            dgvUsers.LoadAllUsers();
        }

        /// <summary>
        /// Only the length is checked, against the security policy's minimum; with a minimum of 8,
        /// "abc123" (6 characters) shows the notice and returns false.
        /// </summary>
        private bool checkPassword(string pwd)
        {
            if (pwd.Length < Default.SecurityPolicy.PasswordMinLength)
            {
                Message.ShowInfo(T._("密码长度至少 {0} 位", Default.SecurityPolicy.PasswordMinLength));
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Trimming makes an input of only spaces count as empty.
            string username = txtUsername.Text.Trim();
            if (username == "")
            {
                txtUsername.Focus();
                Message.ShowError(T._("请输入用户名"));
                return;
            }
            // Checks run in order: empty name, existing name, password length. The first failure
            // stops the add.
            if (db.GetUser(username) != null)
            {
                Message.ShowError(T._("用户 {0} 已经存在", username));
                return;
            }
            if (!checkPassword(txtPassword.Text))
            {
                return;
            }

            var user = new Models.User
            {
                Username = username,
                Fullname = txtFullname.Text.Trim(),
                Position = txtPosition.Text.Trim(),
                Type = chkAdmin.Checked ? "admin" : "user"
            };
            // The password goes in separately from the user model, so the model never carries it.
            if (!db.AddUser(user, txtPassword.Text))
            {
                Message.ShowError(T._("新增用户失败"));
                return;
            }
            logger.Info(Actions.ADD_USER, T._("新增用户 {0} 成功", username));
            // The inputs are cleared only after a successful add, so a failed attempt keeps what
            // was typed.
            txtUsername.Clear();
            txtFullname.Clear();
            txtPosition.Clear();
            txtPassword.Clear();
            chkAdmin.Checked = false;
            dgvUsers.LoadAllUsers();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            if (currUser == null)
            {
                return;
            }
            Models.User user = currUser.Value;
            // Any status other than "active" becomes "active"; for example "deactive" becomes
            // "active" and "active" becomes "deactive".
            string status = user.Status == "active" ? "deactive" : "active";
            if (!db.SetUserStatus(user.ID, status))
            {
                Message.ShowError(T._("修改用户状态失败"));
                return;
            }
            logger.Info(Actions.CHANGE_USER_STATUS, T._("用户 {0} 状态改为 {1}", user.Username, status));
            dgvUsers.LoadAllUsers();
        }

        private void btnResetPwd_Click(object sender, EventArgs e)
        {
            if (currUser == null)
            {
                return;
            }
            Models.User user = currUser.Value;
            string pwd = Utils.InputBox.Input(T._("重置密码"), T._("用户 {0} 的新密码（下次登录时须修改）", user.Username), "");
            // An empty answer returns with no message. A short non-empty one gets checkPassword's
            // notice.
            if (pwd == "" || !checkPassword(pwd))
            {
                return;
            }
            if (!db.ResetPassword(user.ID, pwd))
            {
                Message.ShowError(T._("重置密码失败"));
                return;
            }
            Message.ShowInfo(T._("重置密码成功"));
            logger.Info(Actions.RESET_PASSWORD, T._("重置用户 {0} 的密码", user.Username));
        }
    }
}
