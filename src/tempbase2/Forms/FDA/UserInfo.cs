/*
 * Shows the logged-in user's username, full name and join time, and lets that user change their
 * password on a second tab. Save first runs checkUserInfo's local checks in order, then checks the
 * old password against the database, and only then writes the new password through Db. Two flags
 * control closing. mustChangePwd, passed in by the caller, opens the password tab when the form is
 * shown and blocks every close until a successful save sets pwdChanged.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Forms.FDA
{
    public partial class UserInfo : Form
    {
        /// <summary>
        /// One Db instance is shared by the old-password check and the password change.
        /// </summary>
        private Db db = Db.GetDb();
        // 必须修改密码
        private bool mustChangePwd;
        // 密码已经修改
        private bool pwdChanged;

        public UserInfo(bool mustChangePwd)
        {
            InitializeComponent();
            this.mustChangePwd = mustChangePwd;
            init();
        }

        private void init()
        {
            loadLang();
        }

        private void loadLang()
        {
            this.Text = T._("用户");
            tabpUserInfo.Text = T._("用户信息");
            tabpChangePwd.Text = T._("修改密码");
            btnSavePwd.Text = T._("保存");
            btnCancel.Text = T._("取消");

            // The read-only fields are filled once from the logged-in user when the form is built;
            // later changes to that user do not show here.
            Models.User loginUser = Consts.Public.LoginUser;

            lblUsername.Text = T._("用户名：");
            txtUsername.Text = loginUser.Username;
            lblRealname.Text = T._("真实姓名");
            txtRealname.Text = loginUser.Fullname;
            lblJoinTime.Text = T._("加入时间：");
            txtJoinTime.Text = loginUser.CreatedAt.ToString(Consts.Default.DateTimeFormat);
            lblOldPwd.Text = T._("原密码");
            lblNewPwd.Text = T._("新密码");
            lblConfirmPwd.Text = T._("新密码确认");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSavePwd_Click(object sender, EventArgs e)
        {
            // On failure checkUserInfo has already focused the field at fault and shown its
            // message, so this only returns.
            if (!checkUserInfo())
            {
                return;
            }

            Models.User loginUser = Consts.Public.LoginUser;
            // Only the username and the new password are sent; the old password was verified
            // inside checkUserInfo.
            bool ret = db.ChangeUserPassword(loginUser.Username, txtNewPwd.Text);
            if (ret)
            {
                Utils.Message.ShowInfo(T._("修改密码成功"));
                // pwdChanged must be set before Close, or FormClosing would cancel the close while
                // mustChangePwd is true.
                pwdChanged = true;
                logger.Info(Actions.CHANGE_PASSWORD, T._("用户 {0} 修改密码成功", loginUser.Username));
                this.Close();
            }
            else
            {
                Utils.Message.ShowError(T._("修改密码失败"));
                // A failure is logged under the same action, and the form stays open so the user
                // can try again.
                logger.Info(Actions.CHANGE_PASSWORD, T._("用户 {0} 修改密码失败", loginUser.Username));
            }
        }

        /// <summary>
        /// 检测用户信息
        /// </summary>
        private bool checkUserInfo()
        {
            // The checks run in order, and the first failure stops the rest. Cheap local checks
            // come first, so the database is queried only when they all pass.
            if (txtOldPwd.Text == "")
            {
                txtOldPwd.Focus();
                Utils.Message.ShowError(T._("请输入原密码"));
                return false;
            }

            if (txtNewPwd.Text == "")
            {
                txtNewPwd.Focus();
                Utils.Message.ShowError(T._("请输入新密码"));
                return false;
            }

            // The minimum length is the security policy's (6 by default): "abc12" (5) is then
            // rejected and "abc123" (6) passes.
            int minLength = Consts.Default.SecurityPolicy.PasswordMinLength;
            if (txtNewPwd.Text.Length < minLength)
            {
                txtNewPwd.Focus();
                Utils.Message.ShowInfo(T._("密码长度至少 {0} 位", minLength));
                return false;
            }

            if (txtConfirmPwd.Text == "")
            {
                txtConfirmPwd.Focus();
                Utils.Message.ShowError(T._("请输入确认密码"));
                return false;
            }

            // The confirmation is length-checked before it is compared. With new "abc123" and
            // confirmation "abc", the user sees the length message, not the mismatch message.
            if (txtConfirmPwd.Text.Length < minLength)
            {
                txtConfirmPwd.Focus();
                Utils.Message.ShowInfo(T._("密码长度至少 {0} 位", minLength));
                return false;
            }

            if (txtNewPwd.Text != txtConfirmPwd.Text)
            {
                txtConfirmPwd.Focus();
                txtConfirmPwd.SelectAll();
                Utils.Message.ShowError(T._("新密码不一致"));
                return false;
            }

            // This is an exact, case-sensitive comparison, so "Abc123" against "abc123" counts as
            // a different password.
            if (txtOldPwd.Text == txtNewPwd.Text)
            {
                txtNewPwd.Focus();
                txtNewPwd.SelectAll();
                Utils.Message.ShowError(T._("新密码与原密码不能相同"));
                return false;
            }

            // 检测原密码是否正确
            if (!db.CheckUserPassword(Consts.Public.LoginUser.Username, txtOldPwd.Text))
            {
                txtOldPwd.Focus();
                txtOldPwd.SelectAll();
                Utils.Message.ShowError(T._("原密码不正确"));
                return false;
            }

            // This is reached only when all local checks pass and the database accepts the old
            // password.
            return true;
        }

        private void txtConfirmPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the confirmation box runs the same save path as the button,
            // validation included.
            if (e.KeyCode == Keys.Return)
            {
                btnSavePwd.PerformClick();
            }
        }

        /// <summary>
        /// This fires whenever the password page becomes active, including when UserInfo_Shown
        /// selects it, so the cursor starts in the old-password box.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            txtOldPwd.Focus();
            txtOldPwd.SelectAll();
        }

        private void UserInfo_Shown(object sender, EventArgs e)
        {
            // Index 1 is the password page, the second page added to the tab control.
            if (mustChangePwd)
            {
                // 选中修改密码标签
                tabcUser.SelectedIndex = 1;
            }
        }

        private void UserInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the flag is unset, every close is cancelled: Cancel, the title-bar close and a
            // failed save alike. Only a successful save lets the form close.
            if (mustChangePwd && !pwdChanged)
            {
                Utils.Message.ShowWarning(T._("您必须修改密码才能继续使用"));
                e.Cancel = true;
            }
        }
    }
}
