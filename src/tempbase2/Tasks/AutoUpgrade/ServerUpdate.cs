/*
 * Holds the application name, release version, release link and change log read from Server.xml by
 * CCheckNewVersionTask.
 */
namespace tempbase2.Tasks.AutoUpgrade
{
    // 定义服务端版本的数据结构
    public class ServerUpdate
    {
        #region 这部分是XML文件中的各部分标签
        public string AppName { get; set; }
         
        public string ReleaseVersion { get; set; }
        public string ReleaseUrl { get; set; }
        public string ChangeLog { get; set; }
        #endregion
    }
}
