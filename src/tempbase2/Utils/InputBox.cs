/*
 * Shows a small fixed-size modal dialog with the prompt, a text box prefilled with defaultText,
 * and OK/Cancel buttons whose captions go through T._; the button the user presses decides which
 * text comes back.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Utils
{
    /// <summary>
    /// 输入一行文字的对话框
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// 返回输入的文字；取消时返回 defaultText
        /// </summary>
        public static string Input(string title, string prompt, string defaultText)
        {
            // The using block disposes the form and its controls only after textBox.Text has been
            // read in the return statement.
            using (var form = new Form())
            {
                var label = new Label { Text = prompt, Location = new Point(12, 12), AutoSize = true };
                var textBox = new TextBox { Text = defaultText, Location = new Point(12, 36), Width = 300 };
                var ok = new Button { Text = T._("确定"), DialogResult = DialogResult.OK, Location = new Point(156, 68) };
                var cancel = new Button { Text = T._("取消"), DialogResult = DialogResult.Cancel, Location = new Point(237, 68) };
                form.Text = title;
                form.ClientSize = new Size(324, 102);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Enter acts as OK and Esc as Cancel; closing the window also gives a result other
                // than OK, so any way out but OK returns defaultText unchanged.
                return form.ShowDialog() == DialogResult.OK ? textBox.Text : defaultText;
            }
        }
    }
}
