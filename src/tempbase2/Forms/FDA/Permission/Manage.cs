/*
 * Lets an administrator grant and revoke permissions per user. Choosing a user in the list fires
 * userChanged, which ticks each permission that user holds. Each later tick or untick is written
 * to the database at once, then logged. The check list and the stored permission names share one
 * order, both taken from Enum.GetNames(typeof(Permissions)).
 */
using System;
using System.Windows.Forms;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.FDA.Permission
{
    /// <summary>
    /// 权限管理：选一个用户，勾选其权限（每次勾选立即保存）
    /// </summary>
    public partial class Manage : Base
    {
        private Db db = Db.GetDb();
        private Models.User currUser;
        // 按用户同步勾选时不写数据库
        private bool syncing;

        public Manage()
        {
            InitializeComponent();
            lblPermissions.Text = T._("权限");
            foreach (string name in Enum.GetNames(typeof(Permissions)))
            {
                // Item i must match enum name i: the labels are translated, but both handlers map
                // indexes back to the untranslated names that are stored.
                clbPermissions.Items.Add(T._(name));
            }
            dgvUsers.EUserChanged += userChanged;
            dgvUsers.LoadAllUsers();
        }

        private void Manage_VisibleChanged(object sender, EventArgs e)
        {
            // 用户管理页新增的用户在切换过来时列出
            dgvUsers.LoadAllUsers();
        }

        private void userChanged(Models.User user)
        {
            currUser = user;
            var permissions = db.GetUserPermissions(user.ID);
            // SetItemChecked raises ItemCheck; this flag keeps the loaded state from being written
            // back as grants or revocations.
            syncing = true;
            string[] names = Enum.GetNames(typeof(Permissions));
            for (int i = 0; i < names.Length; i++)
            {
                clbPermissions.SetItemChecked(i, permissions.ContainsKey(names[i]));
            }
            syncing = false;
        }

        private void clbPermissions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // An ID of 0 means no user has been loaded yet, so nothing is saved or logged.
            if (syncing || currUser.ID == 0)
            {
                return;
            }
            string permission = Enum.GetNames(typeof(Permissions))[e.Index];
            bool result = e.NewValue == CheckState.Checked
                ? db.AddUserPermission(currUser.ID, permission)
                : db.DeleteUserPermission(currUser.ID, permission);
            string msg = T._("{0} 用户 {1} 的权限 {2}", e.NewValue == CheckState.Checked ? T._("授予") : T._("取消"), currUser.Username, permission);
            if (!result)
            {
                Message.ShowError(T._("更新用户权限失败"));
                msg += " " + T._("失败");
            }
            logger.Info(Actions.CHANGE_USER_PERMISSION, msg);
        }
    }
}
