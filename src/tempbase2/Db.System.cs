using Newtonsoft.Json;
using tempbase2.Conf;

namespace tempbase2
{
    /// <summary>
    /// 系统设置用到的数据：云平台设置，压缩数据库，启用 FDA 模块时清除用户信息
    /// </summary>
    public partial class Db
    {
        public static bool SaveUploadConf(UploadConf conf)
        {
            return GetDb().SaveConfig("UploadConf", JsonConvert.SerializeObject(conf));
        }

        public static UploadConf ReadUploadConf()
        {
            return GetDb().ReadConfig<UploadConf>("UploadConf");
        }

        /// <summary>
        /// 压缩数据库文件
        /// </summary>
        public void Zip()
        {
            Execute("VACUUM");
        }

        /// <summary>
        /// 删除所有用户及其权限、签注
        /// </summary>
        public void DeleteUserInfo()
        {
            Execute("DELETE FROM user_meanings");
            Execute("DELETE FROM user_permissions");
            Execute("DELETE FROM users");
        }
    }
}
