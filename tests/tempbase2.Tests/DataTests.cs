/*
 * Tests that logger downloads can be stored, listed, loaded, deleted and restored through Db.
 * xUnit makes a new instance for each test, so every test begins with TestLogger.FreshDb("data").
 * Download builds a C21 USBParameters from a name, an alarm flag and readings. List filters stored
 * rows by created_at and, when asked, by warning = 1. ListLastMonth uses a window from one month
 * ago to the end of today. The restore test copies the database file through the CopyDatabase
 * dialog, deletes rows, copies the backup back, and checks that Db and the Query page grid both
 * show the rows again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using tempbase2.Consts;
using tempbase2.Forms.Misc;
using tempbase2.Models;
using Xunit;

// The tests point the one static Segment.DBPath at their own folders, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("tempbase2.Tests.ByName", "tempbase2.Tests")]

namespace tempbase2.Tests
{
    public class DataTests
    {
        private readonly Db db;

        public DataTests()
        {
            db = TestLogger.FreshDb("data");
        }

        private static Parameters Download(string name, int alarm, params float[] values)
        {
            var p = new USBParameters { ModelValue = (int)ModelNo.C21 };
            p.DataName = name;
            p.SerialNum = name;
            // A 1 in the first upper-temperature alarm status is what puts the "alarm" download
            // through the warning = 1 filter below. The "quiet" download passes 0 and stays out.
            p.AlarmStatusUpTempValue[0] = alarm;
            // The record count is set from the number of readings, so it matches the rows that
            // AddRecords appends.
            p.RecordsNumberActual = values.Length;
            TestData.AddRecords(p, values);
            return p;
        }

        // The where-clause Query.Base.genFilter builds for a range (and "alarm only").
        private DataTable List(DateTime start, DateTime end, bool alarmOnly = false)
        {
            // Both bounds use the fixed yyyy-MM-dd HH:mm:ss form, in which later times also sort
            // later as text. BETWEEN includes both ends.
            string filter = string.Format("WHERE {0} BETWEEN '{1}' AND '{2}'", "created_at",
                start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"));
            if (alarmOnly)
            {
                filter += " AND warning = 1";
            }
            return db.GetAllStoreData(filter);
        }

        private DataTable ListLastMonth(bool alarmOnly = false)
        {
            // The end is tomorrow's midnight minus one second, which is today at 23:59:59. Rows
            // saved during the test therefore fall inside the window.
            return List(DateTime.Now.Date.AddMonths(-1), DateTime.Now.Date.AddDays(1).AddSeconds(-1), alarmOnly);
        }

        [Fact]
        public void StoredDownloadsAreListedLoadedAndDeleted()
        {
            int quiet = db.SaveData(Download("quiet", 0, 20f, 21f, 22f));
            int alarm = db.SaveData(Download("alarm", 1, 30f, 31f));

            DataTable all = ListLastMonth();
            Assert.Equal(2, all.Rows.Count);
            Assert.IsType<DateTime>(all.Rows[0]["created_at"]);
            // A window from three to two months back must return nothing, which shows the date
            // filter really excludes rows.
            Assert.Empty(List(DateTime.Now.AddMonths(-3), DateTime.Now.AddMonths(-2)).Rows);
            DataTable alarmed = ListLastMonth(true);
            Assert.Single(alarmed.Rows);
            // The id from SaveData must appear as both parameters_id and id of the listed row.
            Assert.Equal(alarm, Convert.ToInt32(alarmed.Rows[0]["parameters_id"]));
            Assert.Equal(alarm, Convert.ToInt32(alarmed.Rows[0]["id"]));

            Parameters loaded = db.GetParametersByIds(new List<int> { quiet })[0];
            Assert.Equal("quiet", loaded.DataName);
            Assert.Equal(3, loaded.RecordDT.Rows.Count);
            for (int i = 0; i < 3; i++)
            {
                // AddRecords turns the readings into Value1 in order: 20, 21, 22 for i = 0, 1, 2.
                Assert.Equal(20f + i, loaded.RecordDT.Rows[i]["Value1"]);
                // Record times are one minute apart from a fixed start, so record i is expected at
                // minute i.
                Assert.Equal(new DateTime(2026, 1, 1, 8, i, 0), loaded.RecordDT.Rows[i]["Time"]);
            }

            Assert.True(db.Delete(new List<int> { quiet }));
            DataTable left = ListLastMonth();
            Assert.Single(left.Rows);
            Assert.Equal("alarm", left.Rows[0]["data_name"]);
        }

        private static bool Copy(string src, string dst)
        {
            // error stays null if CopyFileCompleted never fires. Since null == false is false, a
            // copy that never reports also counts as failed.
            bool? error = null;
            using (var form = new CopyDatabase(src, dst, "copy"))
            {
                form.CopyFileCompleted += e => error = e;
                form.ShowDialog();
            }
            // Only an explicit false from the completion event counts as a successful copy.
            return error == false;
        }

        [Fact]
        public void RestoreOfBackupBringsDeletedRecordBack()
        {
            int kept = db.SaveData(Download("kept", 0, 20f));
            int gone = db.SaveData(Download("gone", 0, 25f));
            string backup = Path.Combine(Segment.DBPath, "backup.db3");

            Assert.True(Copy(Public.DBFilePath, backup));
            // Both rows are deleted before the Query page is hosted, so the page first loads an
            // empty list.
            db.Delete(new List<int> { kept, gone });
            Assert.Empty(ListLastMonth().Rows);
            // The Query page opens on the empty list, then shows the restored rows.
            var query = new Forms.Query.Base { TopLevel = false };
            TestForms.Host(query);

            Assert.True(Copy(backup, Public.DBFilePath));
            Assert.Equal(2, ListLastMonth().Rows.Count);
            // The grid does not update by itself after the file is swapped. refreshDataSource is
            // invoked by name to reload it from the restored file.
            TestForms.Call(query, "refreshDataSource");
            Assert.Equal(2, ((DataTable)TestForms.Find<System.Windows.Forms.DataGridView>(query, "dgvStore").DataSource).Rows.Count);
            // The restored file brings back the full parameters of a deleted download, not only
            // its list row.
            Assert.Equal("gone", db.GetParametersByIds(new List<int> { gone })[0].DataName);
        }
    }
}
