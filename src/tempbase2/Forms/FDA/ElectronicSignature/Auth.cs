using System;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA.ElectronicSignature
{
    /// <summary>
    /// 签名前再次认证：OK 认证通过，Cancel 取消，密码连续错误 MaxFailures 次返回 Abort
    /// </summary>
    public partial class Auth : Form
    {
        private const int MaxFailures = 3;

        private int failures = 0;

        public User AuthUser { get; private set; }

        public Auth()
        {
            InitializeComponent();
            Icon = Segment.Icon;
            Text = T._("用户认证");
            lbUsername.Text = T._("用户名");
            lbPassword.Text = T._("密码");
            btnOK.Text = T._("确定");
            btnCancel.Text = T._("取消");
            txtUsername.Text = Public.LoginUser.Username;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Db db = Db.GetDb();
            User? user = db.GetUser(txtUsername.Text.Trim());
            if (user != null && user.Value.CanLogin() && db.CheckUserPassword(user.Value.Username, txtPassword.Text))
            {
                AuthUser = user.Value;
                DialogResult = DialogResult.OK;
                return;
            }

            failures++;
            if (failures >= MaxFailures)
            {
                Message.ShowError(T._("密码错误次数过多，该数据的签名已被禁用"));
                DialogResult = DialogResult.Abort;
                return;
            }
            Message.ShowError(T._("用户名或密码错误"));
            txtPassword.Clear();
            txtPassword.Focus();
        }
    }
}
