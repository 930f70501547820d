/*
 * Holds installation settings and reads and writes the system settings file at
 * Public.SysConfigPath. Each call loads the whole XML file afresh, and Write saves it straight
 * back, so nothing is cached between calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace tempbase2.Consts
{
    /// <summary>
    /// 安装相关的设置：图标、数据目录，以及系统设置文件（Public.SysConfigPath，/节/键 的 XML）的读写
    /// </summary>
    public static partial class Segment
    {
        public static Icon Icon = SystemIcons.Application;

        /// <summary>
        /// data.db3 所在的目录
        /// </summary>
        public static string DBPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// 工厂质检模式
        /// </summary>
        public static bool IsQCUse = false;

        public static string Read(string section, string key)
        {
            // A missing file reads as null, the same result as a missing key.
            if (!File.Exists(Public.SysConfigPath))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(Public.SysConfigPath);
            // Only a key directly under a root element named section is found. Any other path
            // returns null.
            XmlNode node = doc.SelectSingleNode("/" + section + "/" + key);
            return node == null ? null : node.InnerText;
        }

        public static void Write(string section, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(Public.SysConfigPath))
            {
                doc.Load(Public.SysConfigPath);
            }
            else
            {
                // Only the folder is created here. The file itself is created when Save runs
                // below.
                Directory.CreateDirectory(Path.GetDirectoryName(Public.SysConfigPath));
            }
            XmlNode root = doc.SelectSingleNode("/" + section);
            if (root == null)
            {
                root = doc.AppendChild(doc.CreateElement(section));
            }
            // An existing key is overwritten in place, so repeated writes do not add a duplicate
            // element.
            XmlNode node = root.SelectSingleNode(key) ?? root.AppendChild(doc.CreateElement(key));
            node.InnerText = value;
            doc.Save(Public.SysConfigPath);
        }
    }
}
