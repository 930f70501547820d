/*
 * Edits the mail settings kept under the config key SecurityEmail. The constructor reads the
 * stored Email and fills the fields. Save parses the port, builds a new Email from the fields and
 * stores it as JSON under the same key, so the next read sees it.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using tempbase2.Conf;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA
{
    /// <summary>
    /// 安全邮箱：发件服务器、发件人和收件人（每行一个），存为配置 "SecurityEmail"
    /// </summary>
    public partial class SecurityEmail : Base
    {
        private const string ConfigKey = "SecurityEmail";

        public SecurityEmail()
        {
            InitializeComponent();
            lblSmtp.Text = T._("SMTP 服务器");
            lblPort.Text = T._("端口");
            chkSsl.Text = "SSL";
            lblSendAddress.Text = T._("发件人邮箱");
            lblPassword.Text = T._("密码");
            lblReceivers.Text = T._("收件人（每行一个）");
            btnSave.Text = T._("保存");

            Email em = Db.GetDb().ReadConfig<Email>(ConfigKey);
            txtSmtp.Text = em.Smtp;
            // A stored port of 0 is treated as unset and shown as 25; SSL is kept as the integer 1
            // or 0.
            txtPort.Text = em.Port == 0 ? "25" : em.Port.ToString();
            chkSsl.Checked = em.Ssl == 1;
            txtSendAddress.Text = em.SendAddress;
            txtPassword.Text = em.SendPassword;
            txtReceivers.Lines = em.ReceiverAddressList.Select(a => a.Addreess).ToArray();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text.Trim(), out port))
            {
                txtPort.Focus();
                Message.ShowError(T._("端口无效"));
                return;
            }
            // The password is stored as typed, while the other text fields are trimmed.
            var em = new Email
            {
                Smtp = txtSmtp.Text.Trim(),
                Port = port,
                Ssl = chkSsl.Checked ? 1 : 0,
                SendAddress = txtSendAddress.Text.Trim(),
                SendPassword = txtPassword.Text,
                GeneralOrSecurity = false
            };
            // Each receiver line is trimmed and blank lines are dropped, so three lines with one
            // blank give two receivers; every saved receiver is marked Selected.
            foreach (string line in txtReceivers.Lines.Select(l => l.Trim()).Where(l => l != ""))
            {
                em.ReceiverAddressList.Add(new EmailReceivedAddress { Addreess = line, Selected = true });
            }
            if (!Db.GetDb().SaveConfig(ConfigKey, JsonConvert.SerializeObject(em)))
            {
                Message.ShowError(T._("保存失败"));
                return;
            }
            logger.Info(Actions.CHANGE_SECURITY_POLICY, T._("安全邮箱保存成功"));
            Message.ShowInfo(T._("保存成功"));
        }
    }
}
