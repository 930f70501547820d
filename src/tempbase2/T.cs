/*
 * Translates interface strings through a gettext catalog loaded by Load, falling back to the
 * message ID itself, and formats any arguments into the result. Translator forwards to the same
 * shared state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NGettext;
using tempbase2.Consts;

namespace tempbase2
{
    /// <summary>
    /// 界面翻译：消息 ID 是程序里的中文原文，按当前语言从 Locale/{lang}/LC_MESSAGES/tempbase2.mo 取译文；
    /// 没有载入目录时原样返回消息 ID。
    /// </summary>
    public static class T
    {
        public const string Domain = "tempbase2";
        public static string DefaultLang = "zh";
        public static string CurrLang = DefaultLang;
        static ICatalog catalog;

        public static bool IsLanguageLoaded
        {
            get { return catalog != null; }
        }

        /// <summary>
        /// 切换界面语言并载入它的目录；找不到目录时保持原文。
        /// </summary>
        public static void Load(string lang)
        {
            // Null or empty falls back to "zh". The catalog is cleared first, so a missing .mo
            // file leaves strings untranslated rather than in the previous language.
            CurrLang = string.IsNullOrEmpty(lang) ? DefaultLang : lang;
            catalog = null;
            string mo = Path.Combine(Application.StartupPath, "Locale", CurrLang, "LC_MESSAGES", Domain + ".mo");
            if (File.Exists(mo))
            {
                using (var stream = File.OpenRead(mo))
                {
                    catalog = new Catalog(stream, Default.SysCultureInfo);
                }
            }
        }

        public static string _(string msgid, params object[] args)
        {
            // Arguments are formatted only when given, so a message with braces passes unchanged
            // without them. For example, _("{0} records", 5) gives "5 records" when no translation
            // exists.
            string text = catalog == null || string.IsNullOrEmpty(msgid) ? msgid : catalog.GetString(msgid);
            return args == null || args.Length == 0 ? text : string.Format(text, args);
        }

        /// <summary>
        /// 中文界面用中文原文，其他语言用英文形式（单复数不同的一方）的译文。
        /// </summary>
        public static string _m(string zhText, string enText)
        {
            return IsZhUI() ? zhText : _(enText);
        }

        public static bool IsZhUI()
        {
            // Any code starting with "zh", such as "zh-TW", counts as Chinese.
            return CurrLang.StartsWith("zh");
        }
    }

    /// <summary>
    /// T 的另一个名字。
    /// </summary>
    public static class Translator
    {
        public static string CurrLang
        {
            get { return T.CurrLang; }
            // Setting the language here does not reload the catalog; only T.Load does.
            set { T.CurrLang = value; }
        }

        public static bool IsLanguageLoaded
        {
            get { return T.IsLanguageLoaded; }
        }

        public static string _(string msgid, params object[] args)
        {
            return T._(msgid, args);
        }
    }
}
