/*
 * Talks to the cloud platform over HTTP with WebClient: LoginCloud posts a form and AutoUploadFile
 * posts a JSON body. Both log any exception and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using tempbase2.Conf;
using tempbase2.Models;

namespace tempbase2.Utils
{
    /// <summary>
    /// 云平台的 HTTP 访问：登录和上传一条存储的数据
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// 以表单提交用户名和密码登录云平台，服务器应答 2xx 即成功
        /// </summary>
        public static bool LoginCloud(string url, string user, string pwd)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    NameValueCollection form = new NameValueCollection
                    {
                        { "username", user },
                        { "password", pwd }
                    };
                    // UploadValues throws on a failed connection or a non-success status, which
                    // lands in the catch; the response body is ignored.
                    wc.UploadValues(url, "POST", form);
                    return true;
                }
            }
            catch (Exception e)
            {
                logger.Debug(Actions.SYSTEM_EVENT, "LoginCloud: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 把数据（参数和记录）以 JSON 上传到 conf 指定的云平台，带上账号密码
        /// </summary>
        public static bool AutoUploadFile(List<Parameters> allParameters, UploadConf conf, int parametersId, string dataName)
        {
            // Port is appended only when set: IPAdd "h" with Port "80" gives "h:80", otherwise the
            // bare IPAdd is used.
            string host = conf.IPAdd;
            if (!string.IsNullOrEmpty(conf.Port))
            {
                host += ":" + conf.Port;
            }
            try
            {
                // Anonymous type: the JSON names are UserName, Password, ParametersId, DataName
                // and Devices. Each device carries SerialNum, DeviceName and its record table as
                // Records.
                var body = new
                {
                    conf.UserName,
                    conf.Password,
                    ParametersId = parametersId,
                    DataName = dataName,
                    Devices = allParameters.Select(p => new { p.SerialNum, p.DeviceName, Records = p.RecordDT }).ToList()
                };
                using (WebClient wc = new WebClient())
                {
                    // UTF-8 keeps non-ASCII names and values intact, and the content type marks
                    // the body as JSON.
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.UploadString(String.Format("http://{0}/apiUploadAction.do", host), "POST", JsonConvert.SerializeObject(body));
                    return true;
                }
            }
            catch (Exception e)
            {
                logger.Debug(Actions.SYSTEM_EVENT, "AutoUploadFile: " + e.Message);
                return false;
            }
        }
    }
}
