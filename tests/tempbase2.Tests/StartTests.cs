using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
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
        public static readonly string DbFile;

        static TestLogger()
        {
            Segment.DBPath = Path.Combine(Path.GetTempPath(), "tempbase2-log-" + Guid.NewGuid().ToString("N"));
            Db.GetDb().CreateSchema();
            logger.GetLogger(Db.Password);
            DbFile = Public.DBFilePath;
        }

        public static void Init()
        {
        }
    }

    internal static class TestData
    {
        /// <summary>
        /// 下载得到的记录：从 2026-01-01 08:00 起每分钟一条
        /// </summary>
        public static void AddRecords(Parameters p, float[] values)
        {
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
            p.LowerLimitTempValue[0] = p.UnsedLowerSensor1;
            p.RecordDT = Public.CreateTable();
            float[] values = { 20f, 22f, 30f, 31f, 24f };
            TestData.AddRecords(p, values);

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
            NLog.LogManager.Flush();

            using (var conn = new SqliteConnection("Data Source=" + TestLogger.DbFile + ";Password=" + Db.Password))
            {
                conn.Open();
                var cmd = new SqliteCommand("SELECT action, type FROM logs WHERE details LIKE 'start-test-line%'", conn);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("SYSTEM_EVENT", r.GetString(0));
                    Assert.Equal("1", r.GetString(1));
                }
            }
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
