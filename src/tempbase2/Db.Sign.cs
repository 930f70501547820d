/*
 * Reads users for signature authentication and records signatures. GetUser here and GetAllUsers in
 * Db.Fda.cs share UserSelect and ReadUser, so the column list and the field mapping must change
 * together. AddSign copies the user's names and the meaning text into the signs row, so a stored
 * signature keeps the values in force when it was signed.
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
    /// 电子签名：认证用户、用户可用的签注、存签名
    /// </summary>
    public partial class Db
    {
        /// <summary>
        /// 按用户名取用户，没有时返回 null
        /// </summary>
        public User? GetUser(string username)
        {
            var dt = Query(UserSelect + " WHERE username = @p0", username);
            // The cast is needed so both branches of the conditional have the nullable type.
            return dt.Rows.Count == 0 ? (User?)null : ReadUser(dt.Rows[0]);
        }

        /// <summary>
        /// Every column here must match a name that ReadUser reads.
        /// </summary>
        private const string UserSelect = "SELECT id, username, fullname, password, salt, position, type, status, changed_pwd, created_at, change_pwd_time FROM users";

        private static User ReadUser(DataRow row)
        {
            // changed_pwd 1 maps to true. NULL dates map to DateTime.MinValue, because
            // Convert.ToDateTime cannot convert DBNull.
            return new User
            {
                ID = Convert.ToInt32(row["id"]),
                Username = row["username"] as string,
                Fullname = row["fullname"] as string,
                Password = row["password"] as string,
                Salt = row["salt"] as string,
                Position = row["position"] as string,
                Type = row["type"] as string,
                Status = row["status"] as string,
                ChangedPwd = Convert.ToInt32(row["changed_pwd"]) == 1,
                CreatedAt = row["created_at"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(row["created_at"]),
                ChangePwdTime = row["change_pwd_time"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(row["change_pwd_time"])
            };
        }

        /// <summary>
        /// 用户可以签的签注
        /// </summary>
        public List<Meaning> GetUserMeanings(int userId)
        {
            List<int> ids = GetUserMeaningIDs(userId);
            // Runs two queries and filters in memory. The result keeps LoadAllMeanings' id order,
            // and link ids with no meanings row are dropped.
            return LoadAllMeanings().Where(m => ids.Contains(m.ID)).ToList();
        }

        public bool AddSign(int parametersId, User user, string meaning)
        {
            // The meaning is stored as text, not an id, so later renaming or deleting a meaning
            // leaves existing signatures unchanged.
            return Execute("INSERT INTO signs(parameters_id, user_id, username, fullname, meaning, created_at) VALUES(@p0, @p1, @p2, @p3, @p4, @p5)",
                parametersId, user.ID, user.Username, user.Fullname, meaning, DateTime.Now.ToString(Default.DBDateTimeFormat)) > 0;
        }
    }
}
