using System;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA.ElectronicSignature
{
    /// <summary>
    /// 签名：选用户的一个签注，存一条签名，成功时返回 OK
    /// </summary>
    public partial class SignData : Form
    {
        private User user;
        private int parametersId;

        public SignData(User user, int parametersId, Parameters p)
        {
            InitializeComponent();
            this.user = user;
            this.parametersId = parametersId;
            Icon = Segment.Icon;
            Text = T._("数字签名");
            lbUser.Text = T._("签名用户") + ": " + user.ConcatName();
            lbData.Text = T._("数据") + ": " + p.DataName;
            lbMeaning.Text = T._("签注");
            btnOK.Text = T._("确定");
            btnCancel.Text = T._("取消");
            cbxMeanings.DisplayMember = "Name";
            cbxMeanings.DataSource = Db.GetDb().GetUserMeanings(user.ID);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Meaning meaning = cbxMeanings.SelectedItem as Meaning;
            if (meaning == null)
            {
                Message.ShowWarning(T._("请选择签注"));
                return;
            }
            if (!Db.GetDb().AddSign(parametersId, user, meaning.Name))
            {
                Message.ShowError(T._("签名失败"));
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
