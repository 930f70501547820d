/*
 * Signs a user in. Run loads the security policy into Default.SecurityPolicy and shows this
 * dialog. The click handler checks the name and password, sets Public.LoginUser and the logger's
 * user, and closes with OK. After a successful login, Run either forces a password change or warns
 * that the password will soon expire. Run depends on both the OK result and Public.LoginUser set
 * by the handler.
 */
using System;
using System.Windows.Forms;
using tempbase2.Consts;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA
{
    /// <summary>
    /// FDA 模块启用时，主窗口之前的登录
    /// </summary>
    public partial class Login : Form
    {
        private Db db = Db.GetDb();

        public Login()
        {
            InitializeComponent();
            Icon = Segment.Icon;
            Text = T._("登录");
            lbUsername.Text = T._("用户名");
            lbPassword.Text = T._("密码");
            btnOK.Text = T._("登录");
            btnCancel.Text = T._("取消");
        }

        /// <summary>
        /// 读入安全策略，登录；须改密码时（从未改过或已过期）打开 UserInfo(true)，快过期时提示。取消登录返回 false。
        /// </summary>
        public static bool Run()
        {
            Db db = Db.GetDb();
            Default.SecurityPolicy = db.ReadConfig<Conf.SecurityPolicy>("SecurityPolicy");
            db.AddDefaultAdmin();

            using (var login = new Login())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            Models.User user = Public.LoginUser;
            if (!user.ChangedPwd || user.PwdExpired())
            {
                using (var info = new UserInfo(true))
                {
                    info.ShowDialog();
                }
                // The user is re-read from the database after the dialog, so Public.LoginUser
                // carries the state saved by UserInfo instead of the copy taken at login.
                Public.LoginUser = db.GetUser(user.Username).Value;
            }
            else if (user.PwdWillExpire())
            {
                Message.ShowWarning(T._("您的密码将在 {0} 天后过期，请尽快修改", user.PwdWillExpireDays()));
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is checked as typed; an unknown name and a
            // wrong password give the same message.
            string username = txtUsername.Text.Trim();
            Models.User? user = db.GetUser(username);
            if (user == null || !db.CheckUserPassword(username, txtPassword.Text))
            {
                logger.Info(Actions.LOGIN, T._("用户 {0} 登录失败", username));
                Message.ShowError(T._("用户名或密码错误"));
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }
            if (!user.Value.CanLogin())
            {
                logger.Info(Actions.LOGIN, T._("用户 {0} 已停用，不能登录", username));
                Message.ShowError(T._("用户已停用，请与管理员联系"));
                return;
            }

            // This must be set before the dialog closes, because Run reads it as soon as
            // ShowDialog returns OK.
            Public.LoginUser = user.Value;
            logger.ChangeUser(username);
            logger.Info(Actions.LOGIN, T._("用户 {0} 登录成功", username));
            DialogResult = DialogResult.OK;
        }
    }
}
