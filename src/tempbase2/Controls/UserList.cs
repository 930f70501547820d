/*
 * Shows all users in a read-only grid with single full-row selection and raises EUserChanged with
 * the selected user. LoadAllUsers reloads the list and the grid and tries to keep the same user
 * selected. The users list and the grid rows share indexes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tempbase2.Models;

namespace tempbase2.Controls
{
    /// <summary>
    /// 用户列表：选中一行时发出 EUserChanged
    /// </summary>
    public partial class UserList : UserControl
    {
        public event Action<User> EUserChanged;

        private List<User> users = new List<User>();

        public UserList()
        {
            InitializeComponent();
            colUsername.HeaderText = T._("用户名");
            colFullname.HeaderText = T._("真实姓名");
            colPosition.HeaderText = T._("职位");
            colType.HeaderText = T._("类型");
            colStatus.HeaderText = T._("状态");
        }

        /// <summary>
        /// 重新读入全部用户，保持原来选中的用户
        /// </summary>
        public void LoadAllUsers()
        {
            // The ID of the current row is remembered before the list is replaced; it is 0 when no
            // row is current.
            int selectedID = dgvUsers.CurrentRow == null ? 0 : users[dgvUsers.CurrentRow.Index].ID;
            users = Db.GetDb().GetAllUsers();
            // The handler is detached so that clearing, adding rows and setting CurrentCell do not
            // raise EUserChanged while rows and the list are out of step.
            dgvUsers.SelectionChanged -= dgvUsers_SelectionChanged;
            dgvUsers.Rows.Clear();
            foreach (User user in users)
            {
                dgvUsers.Rows.Add(user.Username, user.Fullname, user.Position,
                    user.IsAdmin() ? T._("管理员") : T._("普通用户"), user.Status == "active" ? T._("启用") : T._("停用"));
            }
            // If the old user is gone, FindIndex gives -1 and Max turns it into 0, the first row.
            // The index check below fails only when the list is empty.
            int index = Math.Max(0, users.FindIndex(u => u.ID == selectedID));
            if (index < users.Count)
            {
                dgvUsers.CurrentCell = dgvUsers.Rows[index].Cells[0];
            }
            dgvUsers.SelectionChanged += dgvUsers_SelectionChanged;
            if (index < users.Count)
            {
                // The event is raised once here, after the handler is reattached.
                EUserChanged?.Invoke(users[index]);
            }
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            // The check keeps the grid index inside the users list.
            if (dgvUsers.CurrentRow != null && dgvUsers.CurrentRow.Index < users.Count)
            {
                EUserChanged?.Invoke(users[dgvUsers.CurrentRow.Index]);
            }
        }
    }
}
