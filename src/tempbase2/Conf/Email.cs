/*
 * Sends the configured e-mail through SMTP. The sender address is used both as the From address
 * and as the login name, with SendPassword. Any exception from building or sending the message is
 * caught and logged under SYSTEM_EVENT. The user is told about the result only when the mail is a
 * test mail.
 */
using System;
using System.Net;
using System.Net.Mail;
using tempbase2.Utils;

namespace tempbase2.Conf
{
    public partial class Email
    {
        /// <summary>
        /// 通过 SMTP 把邮件发给选中的收件人；测试邮件提示结果
        /// </summary>
        public void SendEmail()
        {
            try
            {
                // The message and the client are both disposed when this block ends, whether or
                // not Send throws.
                using (var mail = new MailMessage())
                using (var client = new SmtpClient(Smtp, Port))
                {
                    mail.From = new MailAddress(SendAddress);
                    foreach (var address in ReceiverAddressList)
                    {
                        if (address.Selected)
                        {
                            mail.To.Add(address.Addreess);
                        }
                    }
                    mail.Subject = Topic;
                    mail.Body = bodyMessage;
                    client.EnableSsl = Ssl == 1;
                    client.Credentials = new NetworkCredential(SendAddress, SendPassword);
                    client.Send(mail);
                }
                // This point is reached only after Send returns without throwing.
                if (isTestEmail)
                {
                    Message.ShowInfo(T._("邮件发送成功"));
                }
            }
            catch (Exception e)
            {
                logger.Error(Actions.SYSTEM_EVENT, "SendEmail: " + e.Message);
                if (isTestEmail)
                {
                    Message.ShowError(T._("邮件发送失败"));
                }
            }
        }
    }
}
