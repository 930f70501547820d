/*
 * Hosts the data view inside the main window and adds a strip of four page buttons above it.
 * ShowDataView builds a Forms.DataView.Base and embeds it through ShowPage. It keeps originalList
 * and currentList, with currentList replaced whenever the view reports a filter or threshold
 * result. A page button calls ShowDataPage, which forwards the page number to the view and moves
 * the highlight with ActivatePageButton. InitView must run before ShowDataView, because it creates
 * pnlPages and pageButtons. When the view leaves pnlContainer, the ControlRemoved handler clears
 * dataView and hides the strip.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Controls;
using tempbase2.Models;

namespace tempbase2
{
    /// <summary>
    /// 主窗口的数据视图：显示查询交来的数据，页按钮切换曲线图、数据表、统计信息、签名信息
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Null while no data view is embedded; ShowDataPage does nothing in that case.
        /// </summary>
        private Forms.DataView.Base dataView;

        /// <summary>
        /// 数据视图打开时的数据
        /// </summary>
        private List<Parameters> originalList;

        /// <summary>
        /// 当前显示的数据（筛选或修改阈值之后的），导出用
        /// </summary>
        private List<Parameters> currentList;

        private int currentParametersId;

        private Panel pnlPages;

        /// <summary>
        /// The list index is the page number used by ShowDataPage, ActivatePageButton and the
        /// view's ShowPages; index 3 is the signature page.
        /// </summary>
        private readonly List<GradientText> pageButtons = new List<GradientText>();

        partial void InitView()
        {
            pnlPages = new Panel { Dock = DockStyle.Top, Height = 36, Visible = false };
            string[] titles = { T._("曲线图"), T._("数据表"), T._("统计信息"), T._("签名信息") };
            // Buttons are added in reverse because WinForms docks the last-added control against
            // the left edge first, so the first title ends up leftmost. Insert(0) still keeps
            // pageButtons in title order.
            for (int i = titles.Length - 1; i >= 0; i--)
            {
                // A per-iteration copy, so each click handler captures its own page number rather
                // than the loop variable's final value of -1.
                int page = i;
                var button = new GradientText { Title = titles[i], Dock = DockStyle.Left, Width = 140, Font = new Font("Arial", 11F, FontStyle.Bold) };
                button.Click += (s, e) => ShowDataPage(page);
                pageButtons.Insert(0, button);
                pnlPages.Controls.Add(button);
            }
            Controls.Add(pnlPages);
            // 在工具栏之下、页面之上
            Controls.SetChildIndex(pnlPages, 1);

            // 数据视图被别的页面替换时收起页按钮
            pnlContainer.ControlRemoved += (s, e) =>
            {
                // Only the removal of the current view matters; removing any other control from
                // pnlContainer leaves the strip alone.
                if (e.Control == dataView)
                {
                    dataView = null;
                    pnlPages.Visible = false;
                }
            };
        }

        /// <summary>
        /// Both lists start as the same instance; only currentList is later replaced by the view's
        /// events.
        /// </summary>
        partial void ShowDataView(List<Parameters> list, int parametersId)
        {
            originalList = list;
            currentList = list;
            currentParametersId = parametersId;

            var view = new Forms.DataView.Base(list, parametersId);
            view.EFilterResult += l => currentList = l;
            view.EThresholdChangeResult += l => currentList = l;
            // This only moves the highlight to button 3; ShowPages is not called here.
            view.EShowSignInfo += () => ActivatePageButton(3);
            view.tabpChart.Click += (s, e) => view.MarkPanelLostFocus();
            // 加载时换字体不再按字体缩放控件（Mono 缩放后锚定的控件不再随页面伸展）
            view.AutoScaleMode = AutoScaleMode.None;
            // ShowPage removes the previous page, and the ControlRemoved handler then nulls the
            // old dataView and hides the strip. For that reason the new view is assigned, and the
            // strip shown, only after this call.
            ShowPage(view);
            dataView = view;

            // 签名页只有单台设备且启用 FDA 时才有
            pageButtons[3].Visible = list.Count == 1 && Public.EnableFDAModule;
            // Must follow ShowPage, since removing the previous data view hides the strip.
            pnlPages.Visible = true;
            // Only highlights the chart button; the view itself is not told to switch page.
            ActivatePageButton(0);
        }

        private void ShowDataPage(int page)
        {
            if (dataView == null)
            {
                return;
            }
            // Runs before every page switch, the same call the chart tab's click handler makes.
            dataView.MarkPanelLostFocus();
            dataView.ShowPages(page);
            ActivatePageButton(page);
        }

        /// <summary>
        /// Highlights exactly the button whose index equals page; a page outside 0..3 clears every
        /// highlight.
        /// </summary>
        private void ActivatePageButton(int page)
        {
            for (int i = 0; i < pageButtons.Count; i++)
            {
                pageButtons[i].Activated = i == page;
            }
        }
    }
}
