/*
 * Provides one lazily created Db instance, creates the schema, and offers three helpers: Execute,
 * Scalar and Query. Each helper opens a new password-protected SQLite connection, binds positional
 * @pN arguments and disposes everything before returning. Since no connection is held between
 * calls, the file at Public.DBFilePath can be replaced between them. Settings objects are stored
 * as JSON strings in the key/value configs table. The file also reads user permissions and
 * per-data user logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using tempbase2.Conf;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2
{
    /// <summary>
    /// 数据库：Public.DBFilePath 处加密的 SQLite 文件。每次调用各开一个连接，恢复备份时可替换文件。
    /// </summary>
    public partial class Db
    {
        /// <summary>
        /// 数据库密码，日志也用它写同一个文件
        /// </summary>
        public const string Password = "tempbase2";

        /// <summary>
        /// Created and given its schema by GetDb on first use.
        /// </summary>
        private static Db db;

        /// <summary>
        /// IF NOT EXISTS lets an existing file keep its tables and data. sign_enabled defaults to
        /// 1, and logs.created_at defaults to local time.
        /// </summary>
        private static readonly string[] schema =
        {
            "CREATE TABLE IF NOT EXISTS stores(id INTEGER PRIMARY KEY AUTOINCREMENT, parameters_id INTEGER NOT NULL DEFAULT 0, data_name TEXT NOT NULL, serial_num TEXT, model INTEGER, read_count INTEGER NOT NULL DEFAULT 0, max_value1 REAL NOT NULL, min_value1 REAL NOT NULL, max_value2 REAL NOT NULL, min_value2 REAL NOT NULL, started_at DATETIME, created_at DATETIME NOT NULL, warning INTEGER NOT NULL DEFAULT 0, temp_unit TEXT, sensor1Type TEXT, sensor2Type TEXT, sensor2_available INTEGER NOT NULL DEFAULT 0, sign_enabled INTEGER NOT NULL DEFAULT 1, data BLOB NOT NULL)",
            "CREATE TABLE IF NOT EXISTS signs(id INTEGER PRIMARY KEY AUTOINCREMENT, parameters_id INTEGER NOT NULL, user_id INTEGER, username TEXT, fullname TEXT, meaning TEXT, created_at DATETIME NOT NULL)",
            "CREATE TABLE IF NOT EXISTS users(id INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT UNIQUE NOT NULL, fullname TEXT, password TEXT, salt TEXT, position TEXT, type TEXT NOT NULL DEFAULT 'user', status TEXT NOT NULL DEFAULT 'active', changed_pwd INTEGER NOT NULL DEFAULT 0, created_at DATETIME, change_pwd_time DATETIME)",
            "CREATE TABLE IF NOT EXISTS user_permissions(user_id INTEGER NOT NULL, permission TEXT NOT NULL, PRIMARY KEY(user_id, permission))",
            "CREATE TABLE IF NOT EXISTS meanings(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT UNIQUE NOT NULL)",
            "CREATE TABLE IF NOT EXISTS user_meanings(user_id INTEGER NOT NULL, meaning_id INTEGER NOT NULL, PRIMARY KEY(user_id, meaning_id))",
            "CREATE TABLE IF NOT EXISTS logs(id INTEGER PRIMARY KEY AUTOINCREMENT, created_at DATETIME NOT NULL DEFAULT (datetime('now','localtime')), level TEXT, type TEXT, action TEXT, username TEXT, details TEXT, parameters_id INTEGER NOT NULL DEFAULT 0)",
            "CREATE TABLE IF NOT EXISTS configs(key TEXT PRIMARY KEY, value TEXT)"
        };

        public static Db GetDb()
        {
            // Later calls return the same instance without running CreateSchema again.
            if (db == null)
            {
                db = new Db();
                db.CreateSchema();
            }
            return db;
        }

        /// <summary>
        /// 建库：数据目录和各表不存在时创建
        /// </summary>
        public void CreateSchema()
        {
            // The folder must exist before SQLite can create the file inside it.
            Directory.CreateDirectory(Path.GetDirectoryName(Public.DBFilePath));
            // All the statements are joined into one command text and run together.
            Execute(string.Join(";\n", schema));
        }

        private SqliteConnection Open()
        {
            // Every helper opens through here, so the file is always opened with the same
            // password.
            var conn = new SqliteConnection("Data Source=" + Public.DBFilePath + ";Password=" + Password);
            conn.Open();
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            var cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                // Argument i is bound as @p{i}, so args[0] fills @p0. A null argument is written
                // as SQL NULL.
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 执行一条语句，参数依次为 @p0、@p1...，返回影响的行数
        /// </summary>
        protected int Execute(string sql, params object[] args)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        protected object Scalar(string sql, params object[] args)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, args))
            {
                // Returns the first column of the first row, or null when there is no row.
                // Existence checks and the config reader depend on that null.
                return cmd.ExecuteScalar();
            }
        }

        protected DataTable Query(string sql, params object[] args)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, args))
            using (var reader = cmd.ExecuteReader())
            {
                var dt = new DataTable();
                // Load reads every row before the connection is disposed, so the table stays
                // usable after return.
                dt.Load(reader);
                return dt;
            }
        }

        #region 配置
        public bool SaveConfig(string key, string json)
        {
            // An existing key is overwritten rather than duplicated.
            return Execute("INSERT OR REPLACE INTO configs(key, value) VALUES(@p0, @p1)", key, json) > 0;
        }

        public T ReadConfig<T>(string key) where T : new()
        {
            var value = Scalar("SELECT value FROM configs WHERE key = @p0", key) as string;
            // A missing key returns a fresh new T(), so callers always get an object.
            return value == null ? new T() : JsonConvert.DeserializeObject<T>(value);
        }

        public static bool SaveGeneralConf(General conf)
        {
            return GetDb().SaveConfig("General", JsonConvert.SerializeObject(conf));
        }

        public static General ReadGeneralConf()
        {
            return GetDb().ReadConfig<General>("General");
        }
        #endregion

        #region 用户
        public Dictionary<string, bool> GetUserPermissions(int userId)
        {
            var result = new Dictionary<string, bool>();
            foreach (DataRow row in Query("SELECT permission FROM user_permissions WHERE user_id = @p0", userId).Rows)
            {
                // Granted permissions map to true. A permission not granted is an absent key, not
                // a false entry.
                result[(string)row["permission"]] = true;
            }
            return result;
        }

        public List<UserLog> GetUserLogs(string username, int parametersId)
        {
            var logs = new List<UserLog>();
            // Matches both the data id and the username, oldest entries first.
            var dt = Query("SELECT created_at, username, action, details FROM logs WHERE parameters_id = @p0 AND username = @p1 ORDER BY created_at", parametersId, username);
            foreach (DataRow row in dt.Rows)
            {
                logs.Add(new UserLog
                {
                    CreatedAt = Convert.ToDateTime(row["created_at"]),
                    Username = row["username"] as string,
                    Action = row["action"] as string,
                    Details = row["details"] as string
                });
            }
            return logs;
        }
        #endregion
    }
}
