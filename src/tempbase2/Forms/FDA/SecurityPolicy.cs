/*
 * Edits the password rules, minimum length and days of validity, held in Default.SecurityPolicy
 * and stored as JSON under the config key SecurityPolicy.
 */
using System;
using Newtonsoft.Json;
using tempbase2.Consts;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA
{
    /// <summary>
    /// 安全策略：密码最短长度和有效天数，存为配置 "SecurityPolicy"，即 Default.SecurityPolicy
    /// </summary>
    public partial class SecurityPolicy : Base
    {
        public SecurityPolicy()
        {
            InitializeComponent();
            lblMinLength.Text = T._("密码最短长度");
            lblExpires.Text = T._("密码有效天数");
            btnSave.Text = T._("保存");
            // The spin boxes accept only 6–32 and 1–3650, so a stored value outside these ranges
            // makes the Value setter throw.
            nudMinLength.Value = Default.SecurityPolicy.PasswordMinLength;
            nudExpires.Value = Default.SecurityPolicy.PasswordExpires;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var policy = new Conf.SecurityPolicy
            {
                PasswordMinLength = (int)nudMinLength.Value,
                PasswordExpires = (int)nudExpires.Value
            };
            if (!Db.GetDb().SaveConfig("SecurityPolicy", JsonConvert.SerializeObject(policy)))
            {
                Message.ShowError(T._("保存失败"));
                return;
            }
            // The in-memory policy is replaced only after the save succeeds, so a failed save
            // leaves the old policy in effect.
            Default.SecurityPolicy = policy;
            logger.Info(Actions.CHANGE_SECURITY_POLICY, T._("安全策略：密码最短 {0} 位，有效 {1} 天", policy.PasswordMinLength, policy.PasswordExpires));
            Message.ShowInfo(T._("保存成功"));
        }
    }
}
