/*
 * Adds the query page and the shared path for saving downloads. storeDownload names the Parameters
 * by serial number and time, saves it through Db, and logs with the new database id. It then opens
 * the data view on that single item. Query results reach the same data view.
 */
using System;
using System.Collections.Generic;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2
{
    /// <summary>
    /// 主窗口的查询页：列出已存的数据，查看详情时交给数据视图
    /// </summary>
    public partial class MainForm
    {
        partial void InitData()
        {
            AddNavButton(T._("查询"), (s, e) =>
            {
                var query = new Forms.Query.Base();
                query.EQueryDataLoaded += OnQueryDataLoaded;
                ShowPage(query);
            });
        }

        private void OnQueryDataLoaded(List<Parameters> list, List<int> ids)
        {
            // Only the first id is used; it selects which item the data view opens at.
            ShowDataView(list, ids[0]);
        }

        /// <summary>
        /// 下载完成的数据：以序列号和时间命名，存库、记日志，在数据视图中打开
        /// </summary>
        private void storeDownload(Parameters p, string logText)
        {
            p.DataName = p.SerialNum + "_" + DateTime.Now.ToString(Default.DBDataNameDateTimeFormat);
            // The id returned by SaveData is used both in the log entry and to select the item in
            // the data view.
            int id = Db.GetDb().SaveData(p);
            logger.Info(Actions.DOWNLOAD_DATA, logText, id);
            ShowDataView(new List<Parameters> { p }, id);
        }

        /// <summary>
        /// 数据视图打开查询出的数据，由数据视图部分实现
        /// </summary>
        partial void ShowDataView(List<Parameters> list, int parametersId);
    }
}
