using System;
using System.IO;
using Mono.Data.Sqlite;
using tempbase2.Consts;
using tempbase2.Models;
using Xunit;

namespace tempbase2.Tests
{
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
            Segment.DBPath = Path.Combine(Path.GetTempPath(), "tempbase2-start-" + Guid.NewGuid().ToString("N"));
            Db.GetDb().CreateSchema();
            // 其他测试可能已先配置过日志（只有第一次配置生效）：如程序启动时一样从头配置
            typeof(logger).GetField("nlogger", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            logger.GetLogger(Db.Password);
            logger.Info(Actions.SYSTEM_EVENT, "start-test-line");
            NLog.LogManager.Flush();

            using (var conn = new SqliteConnection("Data Source=" + Public.DBFilePath + ";Password=" + Db.Password))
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
            using (var conn = new SqliteConnection("Data Source=" + Public.DBFilePath))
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
