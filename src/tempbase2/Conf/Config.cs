using System.Collections.Generic;

namespace tempbase2.Conf
{
    /// <summary>
    /// 基础设置：界面语言、日期和时间格式
    /// </summary>
    public class General
    {
        public string UILanguage { get; set; }
        // Until a setting is saved, the formats the program starts with (SysSettings lists them by these).
        public string DateFormat { get; set; } = Consts.Default.DateType;
        public string TimeFormat { get; set; } = Consts.Default.TimeType;
    }

    /// <summary>
    /// 云平台上传设置
    /// </summary>
    public class UploadConf
    {
        public string IPAdd { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool AutoUpload { get; set; }
        public bool DefaultUser { get; set; }
    }

    /// <summary>
    /// 安全策略：密码最短长度和有效天数
    /// </summary>
    public class SecurityPolicy
    {
        public int PasswordMinLength { get; set; } = 6;
        public int PasswordExpires { get; set; } = 90;
    }

    public class EmailReceivedAddress
    {
        public string Addreess { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>
    /// 邮件设置。Attachment 按位：1 Excel，2 PDF。
    /// </summary>
    public partial class Email
    {
        public string Smtp { get; set; }
        public string SendAddress { get; set; }
        public string SendPassword { get; set; }
        public string Topic { get; set; }
        public string bodyMessage { get; set; }
        public int Port { get; set; }
        public int Ssl { get; set; }
        public int Attachment { get; set; }
        public bool isTestEmail { get; set; }
        public bool GeneralOrSecurity { get; set; }
        public List<EmailReceivedAddress> ReceiverAddressList { get; set; } = new List<EmailReceivedAddress>();
    }
}
