/*
 * Sets up Windows Forms rendering, loads the interface language and date and time formats from the
 * general configuration, then starts the logger and reads the FDA and cloud-upload switches.
 * Finally it opens the main form, after an FDA login when that module is on.
 */
using System;
using System.Windows.Forms;
using tempbase2.Consts;

namespace tempbase2
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Default.GetAvailableLanguages();
            var general = Db.ReadGeneralConf();
            T.Load(general.UILanguage);
            Default.DateType = general.DateFormat ?? Default.DateType;
            Default.TimeType = general.TimeFormat ?? Default.TimeType;
            Default.ResetDateTimeFormat();

            logger.GetLogger(Db.Password);
            // Only the exact string "true" turns a switch on.
            Public.EnableFDAModule = Segment.Read("System", "FDAEnable") == "true";
            Public.EnableUploadCloud = Segment.Read("System", "UploadCloud") == "true";
            // When Login.Run returns false, the program exits without showing the main form.
            if (Public.EnableFDAModule && !Forms.FDA.Login.Run()) return;

            Application.Run(new MainForm());
        }
    }
}
