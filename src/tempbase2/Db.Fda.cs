/*
 * Manages users for the FDA module: listing them, creating them with salted password hashes,
 * seeding a default administrator into an empty users table, changing status, administrator
 * password resets, and permission rows. Reads go through UserSelect and ReadUser in Db.Sign.cs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2
{
    /// <summary>
    /// FDA 模块：用户、用户状态、密码重置、用户权限
    /// </summary>
    public partial class Db
    {
        /// <summary>
        /// 没有任何用户时建的管理员（启用 FDA 时 DeleteUserInfo 清空了用户），首次登录必须改密码
        /// </summary>
        public const string DefaultAdmin = "admin";
        /// <summary>
        /// Initial password for DefaultAdmin. Only its salted hash is stored.
        /// </summary>
        public const string DefaultAdminPassword = "123456";

        public List<User> GetAllUsers()
        {
            // Users are returned in id order.
            return Query(UserSelect + " ORDER BY id").Rows.Cast<DataRow>().Select(ReadUser).ToList();
        }

        /// <summary>
        /// 新用户：密码加盐存哈希，未改过密码，首次登录须修改
        /// </summary>
        public bool AddUser(User user, string password)
        {
            string salt = Guid.NewGuid().ToString("N");
            string now = DateTime.Now.ToString(Default.DBDateTimeFormat);
            // @p6 is bound once and fills both created_at and change_pwd_time. A null Type becomes
            // "user". The status starts as 'active' and changed_pwd as 0.
            return Execute("INSERT INTO users(username, fullname, password, salt, position, type, status, changed_pwd, created_at, change_pwd_time) VALUES(@p0, @p1, @p2, @p3, @p4, @p5, 'active', 0, @p6, @p6)",
                user.Username, user.Fullname, HashPassword(password, salt), salt, user.Position, user.Type ?? "user", now) > 0;
        }

        /// <summary>
        /// 还没有用户时建默认管理员
        /// </summary>
        public void AddDefaultAdmin()
        {
            // Runs only when the table has no rows at all. Any existing user, even one that is not
            // an administrator, means no admin is added.
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM users")) == 0)
            {
                AddUser(new User { Username = DefaultAdmin, Fullname = DefaultAdmin, Type = "admin" }, DefaultAdminPassword);
            }
        }

        public bool SetUserStatus(int userId, string status)
        {
            return Execute("UPDATE users SET status = @p1 WHERE id = @p0", userId, status) > 0;
        }

        /// <summary>
        /// 管理员重置密码：用户下次登录须修改
        /// </summary>
        public bool ResetPassword(int userId, string password)
        {
            string salt = Guid.NewGuid().ToString("N");
            // changed_pwd = 0 marks the password as set by someone else, unlike
            // ChangeUserPassword.
            return Execute("UPDATE users SET password = @p1, salt = @p2, changed_pwd = 0, change_pwd_time = @p3 WHERE id = @p0",
                userId, HashPassword(password, salt), salt, DateTime.Now.ToString(Default.DBDateTimeFormat)) > 0;
        }

        public bool AddUserPermission(int userId, string permission)
        {
            // The (user_id, permission) primary key makes a repeated grant a no-op, which returns
            // false.
            return Execute("INSERT OR IGNORE INTO user_permissions(user_id, permission) VALUES(@p0, @p1)", userId, permission) > 0;
        }

        public bool DeleteUserPermission(int userId, string permission)
        {
            return Execute("DELETE FROM user_permissions WHERE user_id = @p0 AND permission = @p1", userId, permission) > 0;
        }
    }
}
