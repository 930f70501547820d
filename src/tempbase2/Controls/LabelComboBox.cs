/*
 * Pairs a caption label with a drop-down-only combo box and exposes the selection both as an index
 * and as item text. The combo box's selection change is re-raised with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    /// <summary>
    /// 标题 + 下拉列表
    /// </summary>
    public partial class LabelComboBox : UserControl
    {
        public event EventHandler SelectedIndexChanged;

        public LabelComboBox()
        {
            InitializeComponent();
            cbxValue.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public void AddItem(string item)
        {
            cbxValue.Items.Add(item);
        }

        public void ClearItem()
        {
            cbxValue.Items.Clear();
        }

        /// <summary>
        /// 选中项的文本；赋值时选中文本相同的项，没有则不变
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            // When nothing is selected, for example after ClearItem, this returns an empty string
            // rather than null.
            get { return cbxValue.SelectedItem == null ? string.Empty : cbxValue.SelectedItem.ToString(); }
            set
            {
                // IndexOf looks for an equal item, so a string matches an item added through
                // AddItem with the same text; null or no match gives -1 and leaves the current
                // selection as it is.
                int index = value == null ? -1 : cbxValue.Items.IndexOf(value);
                if (index >= 0)
                {
                    cbxValue.SelectedIndex = index;
                }
            }
        }

        public int SelectedIndex
        {
            get { return cbxValue.SelectedIndex; }
            set { cbxValue.SelectedIndex = value; }
        }

        /// <summary>
        /// 选中项的文本（不是编辑框里选中的部分）
        /// </summary>
        public string SelectedText
        {
            // This is the selected item's text through Text, not the highlighted part of an edit
            // box.
            get { return Text; }
        }

        public int ValueWidth
        {
            get { return cbxValue.Width; }
            set { cbxValue.Width = value; }
        }
    }
}
