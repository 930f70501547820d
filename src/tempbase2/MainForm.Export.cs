/*
 * Opens the export/import dialog over what the data view currently holds, passing empty lists when
 * nothing is loaded. Imports are routed back into the data view. An .ime file is read back as one
 * binary-serialized Parameters, and any exception while opening or deserializing it ends in one
 * error message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using tempbase2.Forms.Misc;
using tempbase2.Models;

namespace tempbase2
{
    /// <summary>
    /// 主窗口的导出/导入：导出数据视图里显示的数据，导入的 .ime / CSV 数据在数据视图里显示
    /// </summary>
    public partial class MainForm
    {
        partial void InitExport()
        {
            AddNavButton(T._("导出") + " / " + T._("导入"), (s, e) =>
            {
                ExportFormat form = new ExportFormat(currentList ?? new List<Parameters>(), currentParametersId);
                form.listParOriginal = originalList ?? new List<Parameters>();
                form.EImportElt += ImportElt;
                // CSV imports keep currentParametersId as the selected id, while .ime imports use
                // 0.
                form.EImportCsv += list => ShowDataView(list, currentParametersId);
                form.ShowDialog(this);
            });
        }

        /// <summary>
        /// 读出导出的 .ime 文件（一个 Parameters）并显示；读不出时提示导入失败
        /// </summary>
        private void ImportElt(string fileName)
        {
            Parameters p;
            try
            {
                using (Stream stream = File.OpenRead(fileName))
                {
                    p = (Parameters)new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception)
            {
                Utils.Message.ShowError(T._("导入失败"));
                return;
            }
            // The imported item is shown with id 0, because this method does not save it to the
            // database.
            ShowDataView(new List<Parameters> { p }, 0);
        }
    }
}
