/*
 * Saves and loads the cloud platform settings as JSON in the configs table under the key
 * "UploadConf", through the shared Db instance.
 */
using Newtonsoft.Json;
using tempbase2.Conf;

namespace tempbase2
{
    /// <summary>
    /// 系统设置用到的数据：云平台设置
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
    }
}
