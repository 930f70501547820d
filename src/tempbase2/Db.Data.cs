/*
 * Stores each download as one stores row: summary columns for the list page, plus the whole
 * Parameters object serialized with BinaryFormatter. Signatures, deletion and reloading all find a
 * row by parameters_id, which SaveData sets equal to the row's id. The file also tracks whether a
 * row may still be signed, keeps the meanings catalog and its links to users, and hashes and
 * checks user passwords. Every method runs its SQL through Execute, Scalar or Query in Db.cs with
 * positional @p0, @p1... arguments, so each call opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2
{
    /// <summary>
    /// 数据库：已存的下载数据、签名、签名含义和用户密码
    /// </summary>
    public partial class Db
    {
        #region 存储数据
        /// <summary>
        /// 存一次下载：摘要列加上序列化的 Parameters（同 .ime 导出），parameters_id 等于 id，返回新 id
        /// </summary>
        public int SaveData(Parameters p)
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                // GetParametersByIds turns this blob back into a Parameters object, so the type's
                // serialized shape must stay readable.
                new BinaryFormatter().Serialize(ms, p);
                data = ms.ToArray();
            }
            // True only for a double-channel device. It chooses "Humi" or "Null" as the second
            // sensor type.
            bool sensor2 = p.SensorNumberValue == (int)DeviceChannelval.DOUBLE_CH;
            // The three statements run as one command on one connection, so last_insert_rowid() in
            // the UPDATE and in the final SELECT both refer to the row just inserted.
            // parameters_id is filled in afterwards because the id is unknown before the insert.
            // Any nonzero alarm status stores warning as 1, and the trailing SELECT supplies the
            // returned id.
            return Convert.ToInt32(Scalar("INSERT INTO stores(data_name, serial_num, model, read_count, max_value1, min_value1, max_value2, min_value2, started_at, created_at, warning, temp_unit, sensor1Type, sensor2Type, sensor2_available, data) "
                + "VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15);\n"
                + "UPDATE stores SET parameters_id = id WHERE id = last_insert_rowid();\n"
                + "SELECT last_insert_rowid()",
                p.DataName, p.SerialNum, p.ModelValue, p.RecordsNumberActual,
                p.MaxTemValue, p.MinTemValue, p.MaxHumiValue, p.MinHumiValue,
                p.LoggerStartTimeValue.ToString(Default.DBDateTimeFormat), DateTime.Now.ToString(Default.DBDateTimeFormat),
                p.DeviceAlarmStatusValue != 0 ? 1 : 0, Public.Sensor1Unit,
                "Tem", sensor2 ? "Humi" : "Null", p.Sensor2AlarmAviable ? 1 : 0, data));
        }

        /// <summary>
        /// 查询页的列表；whereClause 是查询页拼好的条件
        /// </summary>
        public DataTable GetAllStoreData(string whereClause)
        {
            // whereClause is appended verbatim, so it must be empty or a complete WHERE clause.
            // signed is 1 when at least one signs row shares the row's parameters_id. Newest rows
            // come first.
            return Query("SELECT id, parameters_id, data_name, read_count, max_value1, min_value1, max_value2, min_value2, started_at, "
                + "CASE WHEN EXISTS(SELECT 1 FROM signs s WHERE s.parameters_id = stores.parameters_id) THEN 1 ELSE 0 END AS signed, "
                + "warning, temp_unit, sensor1Type, sensor2Type, sensor2_available, created_at FROM stores "
                + whereClause + " ORDER BY created_at DESC");
        }

        private static string InList(int count)
        {
            // The names match the ones Command binds by position. A count of 3 gives "@p0, @p1,
            // @p2", filled from args[0] to args[2].
            return string.Join(", ", Enumerable.Range(0, count).Select(i => "@p" + i));
        }

        /// <summary>
        /// Results follow the order of parametersIds, not the database's order. An id with no row
        /// contributes nothing, and an id listed twice contributes its rows twice.
        /// </summary>
        public List<Parameters> GetParametersByIds(List<int> parametersIds)
        {
            var result = new List<Parameters>();
            var dt = Query("SELECT parameters_id, data FROM stores WHERE parameters_id IN (" + InList(parametersIds.Count) + ")",
                parametersIds.Cast<object>().ToArray());
            foreach (int id in parametersIds)
            {
                // Filters the DataTable already loaded in memory; no further query is run.
                foreach (DataRow row in dt.Select("parameters_id = " + id))
                {
                    using (var ms = new MemoryStream((byte[])row["data"]))
                    {
                        result.Add((Parameters)new BinaryFormatter().Deserialize(ms));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 删除数据及其签名
        /// </summary>
        public bool Delete(List<int> parametersIds)
        {
            string ids = InList(parametersIds.Count);
            object[] args = parametersIds.Cast<object>().ToArray();
            // Signs go first so none are left pointing at a removed row. Both statements share the
            // same placeholder text and argument array. The result is true only if at least one
            // stores row was deleted.
            Execute("DELETE FROM signs WHERE parameters_id IN (" + ids + ")", args);
            return Execute("DELETE FROM stores WHERE parameters_id IN (" + ids + ")", args) > 0;
        }

        public void Zip()
        {
            // VACUUM rebuilds the database file, giving back the space freed by deletes.
            Execute("VACUUM");
        }
        #endregion

        #region 签名
        public bool CanParametersSign(int parametersId)
        {
            // If no row has this id, Scalar returns null and ?? 0 makes the answer false. New rows
            // get sign_enabled = 1 from the schema default.
            return Convert.ToInt32(Scalar("SELECT sign_enabled FROM stores WHERE parameters_id = @p0", parametersId) ?? 0) == 1;
        }

        public bool DisableParametersSign(int parametersId)
        {
            // Returns false when no row has this parameters_id.
            return Execute("UPDATE stores SET sign_enabled = 0 WHERE parameters_id = @p0", parametersId) > 0;
        }

        public List<SignInfo> GetAllSignInfos(int parametersId)
        {
            var signs = new List<SignInfo>();
            // Index numbers the signatures from 1 in insertion order, so the third signature
            // stored gets Index 3.
            foreach (DataRow row in Query("SELECT username, fullname, meaning, created_at FROM signs WHERE parameters_id = @p0 ORDER BY id", parametersId).Rows)
            {
                signs.Add(new SignInfo
                {
                    Index = signs.Count + 1,
                    Username = row["username"] as string,
                    Fullname = row["fullname"] as string,
                    Meaning = row["meaning"] as string,
                    Time = Convert.ToDateTime(row["created_at"])
                });
            }
            return signs;
        }
        #endregion

        #region 签名含义
        public List<Meaning> LoadAllMeanings()
        {
            var list = new List<Meaning>();
            foreach (DataRow row in Query("SELECT id, name FROM meanings ORDER BY id").Rows)
            {
                list.Add(new Meaning { ID = Convert.ToInt32(row["id"]), Name = (string)row["name"] });
            }
            return list;
        }

        public List<int> GetUserMeaningIDs(int userId)
        {
            var ids = new List<int>();
            foreach (DataRow row in Query("SELECT meaning_id FROM user_meanings WHERE user_id = @p0", userId).Rows)
            {
                ids.Add(Convert.ToInt32(row["meaning_id"]));
            }
            return ids;
        }

        public bool ExistsMeaning(string name)
        {
            // Scalar returns null when no row matches, so a non-null result means the name exists.
            return Scalar("SELECT 1 FROM meanings WHERE name = @p0", name) != null;
        }

        public bool AddMeaning(string name)
        {
            return Execute("INSERT INTO meanings(name) VALUES(@p0)", name) > 0;
        }

        public bool EditMeaning(string oldName, string newName)
        {
            // Finds the row by its current name. Because name is UNIQUE, renaming to a name that
            // already exists makes SQLite raise a constraint error.
            return Execute("UPDATE meanings SET name = @p1 WHERE name = @p0", oldName, newName) > 0;
        }

        public bool DeleteMeaning(int id)
        {
            // Links are removed first so no user_meanings row keeps the id of a deleted meaning.
            Execute("DELETE FROM user_meanings WHERE meaning_id = @p0", id);
            return Execute("DELETE FROM meanings WHERE id = @p0", id) > 0;
        }

        public bool AddUserMeaning(int userId, int meaningId)
        {
            // The (user_id, meaning_id) primary key makes a repeated link a no-op, and 0 affected
            // rows then returns false.
            return Execute("INSERT OR IGNORE INTO user_meanings(user_id, meaning_id) VALUES(@p0, @p1)", userId, meaningId) > 0;
        }

        public bool DeleteUserMeaning(int userId, int meaningId)
        {
            return Execute("DELETE FROM user_meanings WHERE user_id = @p0 AND meaning_id = @p1", userId, meaningId) > 0;
        }
        #endregion

        #region 用户
        /// <summary>
        /// 启用 FDA 时清除已存的用户及其权限、签名含义
        /// </summary>
        public bool DeleteUserInfo()
        {
            // Permission and meaning links are cleared before the users. The method returns true
            // whatever the row counts were.
            Execute("DELETE FROM user_permissions");
            Execute("DELETE FROM user_meanings");
            Execute("DELETE FROM users");
            return true;
        }

        /// <summary>
        /// 密码存为 SHA256(盐 + 密码) 的十六进制
        /// </summary>
        public static string HashPassword(string password, string salt)
        {
            using (var sha = SHA256.Create())
            {
                // The salt comes before the password, both as UTF-8. The 32-byte digest becomes 64
                // lowercase hex characters once BitConverter's dashes are removed.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        public bool CheckUserPassword(string username, string pwd)
        {
            var dt = Query("SELECT password, salt FROM users WHERE username = @p0", username);
            // An unknown username is simply a failed check.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // Recomputes the hash with the stored salt and compares it with the stored hash.
            return HashPassword(pwd, dt.Rows[0]["salt"] as string) == dt.Rows[0]["password"] as string;
        }

        public bool ChangeUserPassword(string username, string newPwd)
        {
            // Each change gets a fresh salt: a GUID in "N" format, 32 hex digits without dashes.
            string salt = Guid.NewGuid().ToString("N");
            // changed_pwd = 1 records that the user set this password. ResetPassword sets it back
            // to 0.
            return Execute("UPDATE users SET password = @p1, salt = @p2, changed_pwd = 1, change_pwd_time = @p3 WHERE username = @p0",
                username, HashPassword(newPwd, salt), salt, DateTime.Now.ToString(Default.DBDateTimeFormat)) > 0;
        }
        #endregion
    }
}
