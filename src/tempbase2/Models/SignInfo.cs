/*
 * Plain data types: an electronic signature entry, a user action log entry, a signature meaning
 * with its ID, the choice of which record group to download, and Template. Template is a
 * Parameters subclass that adds no members of its own, used for parameter templates. None of them
 * contain logic.
 */
using System;

namespace tempbase2.Models
{
    /// <summary>
    /// 一条电子签名
    /// </summary>
    [Serializable]
    public class SignInfo
    {
        public int Index { get; set; }
        public string Username { get; set; }
        public string Fullname { get; set; }
        public string Meaning { get; set; }
        public DateTime Time { get; set; }
    }

    /// <summary>
    /// 一条用户操作日志
    /// </summary>
    [Serializable]
    public class UserLog
    {
        public DateTime CreatedAt { get; set; }
        public string Username { get; set; }
        public string Action { get; set; }
        public string Details { get; set; }
    }

    /// <summary>
    /// 签名含义
    /// </summary>
    public class Meaning
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 下载哪一组记录：当前记录、已停止的记录、未开启的数据
    /// </summary>
    public enum RecordType
    {
        Opening,
        Stopped,
        Unopened
    }

    /// <summary>
    /// 参数模板
    /// </summary>
    [Serializable]
    public class Template : Parameters
    {
    }
}
