/*
 * Wraps MessageBox.Show so each kind of prompt gets a fixed translated caption and icon. The info,
 * error and warning boxes offer only OK, while the confirm box (OK/Cancel) and the warning
 * question (Yes/No) return the pressed button for the caller to compare.
 */
using System.Windows.Forms;

namespace tempbase2.Utils
{
    /// <summary>
    /// 统一的提示框
    /// </summary>
    public static class Message
    {
        public static void ShowInfo(string msg)
        {
            MessageBox.Show(msg, T._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string msg)
        {
            MessageBox.Show(msg, T._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string msg)
        {
            MessageBox.Show(msg, T._("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowConfirm(string msg)
        {
            return MessageBox.Show(msg, T._("确认"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowWarningQuestion(string msg)
        {
            return MessageBox.Show(msg, T._("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
