/*
 * Shared test helpers plus two start-up tests. TestLogger's static constructor points the database
 * at a fresh temp directory, creates its schema and sets up the logger once. Every test that calls
 * Init then logs into that one file, even after later FreshDb calls move the database elsewhere.
 * TestForms drives WinForms code by polling open forms on a timer while a blocking action runs,
 * and it reaches private fields and methods by reflection. TestData fills a parameter set's record
 * table with one reading per minute, and ByName orders test collections by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using tempbase2.Consts;
using tempbase2.Models;
using Xunit;
using Xunit.Abstractions;

namespace tempbase2.Tests
{
    /// <summary>
    /// logger 只在第一次 GetLogger 时设定数据库，所有测试共用这一个日志库
    /// </summary>
    internal static class TestLogger
    {
        /// <summary>
        /// Path of the log database, captured right after the logger is set up. Later FreshDb calls
        /// change the data path but not this value.
        /// </summary>
        public static readonly string DbFile;

        static TestLogger()
        {
            // FreshDb runs first so the database directory and schema exist when the logger is set
            // up. GetLogger is given the database password.
            FreshDb("log");
            logger.GetLogger(Db.Password);
            DbFile = Public.DBFilePath;
        }

        /// <summary>
        /// Has no body. Calling it runs the static constructor the first time, which is how a test
        /// makes sure the log database and logger are in place.
        /// </summary>
        public static void Init()
        {
        }

        /// <summary>
        /// 数据库换到一个新的空目录（日志库已先设好）
        /// </summary>
        public static Db FreshDb(string tag)
        {
            // Each call gets its own directory under the temp path, so a directory from an earlier
            // call is not reused. The "N" Guid format gives 32 hex digits without hyphens.
            Segment.DBPath = Path.Combine(Path.GetTempPath(), "tempbase2-" + tag + "-" + Guid.NewGuid().ToString("N"));
            Db db = Db.GetDb();
            db.CreateSchema();
            return db;
        }
    }

    /// <summary>
    /// 界面：run 运行时应答弹出的窗口，查找控件，调用私有的处理方法
    /// </summary>
    internal static class TestForms
    {
        private const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// 提示框记下文字并按“是”（没有时按“确定”）；Mono 的文件框填 file 再按保存/打开；
        /// 其他新窗口各交给 onForm 一次，在 Tick 之外，它打开的提示框还能被下一次 Tick 应答（出错时关掉该窗口，错误抛给测试）。
        /// 返回提示框的文字
        /// </summary>
        public static List<string> Answer(Action run, string file = null, Action<Form> onForm = null)
        {
            var texts = new List<string>();
            Exception error = null;
            var seen = new HashSet<Form>();
            // System.Windows.Forms.Timer raises Tick through the thread's message loop. Ticks
            // therefore only arrive while run is pumping messages, for example inside ShowDialog
            // or a modal message box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied with ToList because answering or handing on a form can close
                // or open forms, which would change OpenForms during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = f.GetType().Name;
                    if (type == "MessageBoxForm")
                    {
                        // Reads the private text field of Mono's message box form by reflection
                        // before answering it.
                        texts.Add((string)f.GetType().GetField("msgbox_text", any).GetValue(f));
                        // Setting DialogResult on a modal form closes it. Yes is chosen when the
                        // box has a Yes button, otherwise OK.
                        f.DialogResult = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (type == "DialogForm")
                    {
                        // Mono's file dialog form keeps its FileDialog in the private owner field.
                        // The file name is typed into that dialog's combo box and the open/save
                        // button is clicked, as a user would do.
                        object dialog = f.GetType().GetField("owner", any).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
                    }
                    else if (onForm != null && f.Visible && seen.Add(f))
                    {
                        // seen.Add returns false for a form already handled, so each form reaches
                        // onForm once. BeginInvoke queues the call so it runs after this Tick
                        // returns, and a modal box that onForm opens is then answered by a later
                        // Tick.
                        f.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                onForm(f);
                            }
                            catch (Exception ex)
                            {
                                // The error is kept and the form disposed so that the blocked run
                                // can return. The error is rethrown only after run has finished.
                                error = ex;
                                f.Dispose();
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                run();
            }
            finally
            {
                // Disposing the timer in finally stops the polling even when run throws.
                timer.Dispose();
            }
            if (error != null)
            {
                throw error;
            }
            return texts;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested children. Single throws when no control has the name or when
            // more than one does.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Call(object target, string method, params object[] args)
        {
            // Only non-public instance methods are looked up. An exception thrown inside the
            // method arrives wrapped in a TargetInvocationException.
            target.GetType().GetMethod(method, any).Invoke(target, args);
        }

        /// <summary>
        /// 把页面放进一个显示的窗口
        /// </summary>
        public static Form Host(Control page)
        {
            // The page is placed on a new form that is shown, so it is laid out and visible. The
            // caller owns the returned form.
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            page.Show();
            return host;
        }
    }

    internal static class TestData
    {
        /// <summary>
        /// 下载得到的记录：从 2026-01-01 08:00 起每分钟一条
        /// </summary>
        public static void AddRecords(Parameters p, float[] values)
        {
            // Example: three values give rows with Id and num 1, 2 and 3 at 08:00, 08:01 and
            // 08:02. In each row Value2 is 0 and every flag is false.
            var start = new DateTime(2026, 1, 1, 8, 0, 0);
            for (int i = 0; i < values.Length; i++)
            {
                var row = p.RecordDT.NewRow();
                row["Id"] = i + 1;
                row["num"] = i + 1;
                row["Time"] = start.AddMinutes(i);
                row["Value1"] = values[i];
                row["Value2"] = 0f;
                row["Mark"] = false;
                row["Pause"] = false;
                row["Stop"] = false;
                p.RecordDT.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// 测试类按名字的顺序运行：COM 监视线程每个进程只应启动一次，ComTests 要在打开主窗口（会启动它）的 SettingTests 之前
    /// </summary>
    public class ByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            // An ordinal compare sorts by character code regardless of culture, so names starting
            // with "Com" come before names starting with "Setting".
            return collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }

    public class StartTests
    {
        [Fact]
        public void DownloadedRecordsYieldStatistics()
        {
            var p = new USBParameters { ModelValue = (int)ModelNo.C21 };
            p.IntervalValue = 60;
            p.AlarmModeTempValue = 1;
            p.UpperLimitTempValue[0] = 25f;
            // The lower limit is set to the model's unused marker, leaving the upper limit of 25
            // as the only limit in force.
            p.LowerLimitTempValue[0] = p.UnsedLowerSensor1;
            float[] values = { 20f, 22f, 30f, 31f, 24f };
            TestData.AddRecords(p, values);

            // Worked numbers: the max is 31 and the min 20. The average is (20+22+30+31+24)/5 =
            // 127/5 = 25.4. Only 30 and 31 exceed 25, and they are adjacent, so the test expects
            // one upper alarm event lasting two records of 60 s, 120 s in all.
            Assert.True(p.CalculateParameters());

            Assert.Equal(31f, p.MaxTemValue);
            Assert.Equal(20f, p.MinTemValue);
            Assert.Equal(25.4f, p.AverageTemValue);
            Assert.InRange(p.MKTValue, 25.5f, 27f);
            Assert.Equal(1, p.AlarmEventUpTemp[0]);
            Assert.Equal(120, p.TotalTimeUpTempValue[0]);
        }

        [Fact]
        public void LogLineLandsInEncryptedDatabase()
        {
            TestLogger.Init();
            logger.Info(Actions.SYSTEM_EVENT, "start-test-line");
            // Flush makes NLog write any buffered events before the database is read.
            NLog.LogManager.Flush();

            using (var conn = new SqliteConnection("Data Source=" + TestLogger.DbFile + ";Password=" + Db.Password))
            {
                conn.Open();
                var cmd = new SqliteCommand("SELECT action, type FROM logs WHERE details LIKE 'start-test-line%'", conn);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("SYSTEM_EVENT", r.GetString(0));
                    // For an Info line, the type column reads back as the text "1".
                    Assert.Equal("1", r.GetString(1));
                }
            }
            // Opening the same file without the password must fail, either at Open or at the first
            // query, which shows the log database is encrypted.
            using (var conn = new SqliteConnection("Data Source=" + TestLogger.DbFile))
            {
                Assert.ThrowsAny<Exception>(() =>
                {
                    conn.Open();
                    new SqliteCommand("SELECT count(*) FROM logs", conn).ExecuteScalar();
                });
            }
        }
    }
}
