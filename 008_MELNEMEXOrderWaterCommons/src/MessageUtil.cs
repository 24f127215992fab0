/*
 * Shows modal message boxes with fixed Chinese captions and icons: three with a single OK button
 * for information, warning and error, and two Yes/No questions. Each returns the DialogResult that
 * MessageBox.Show gives back.
 */
using System.Windows.Forms;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 统一标题和图标的消息框
    /// </summary>
    public static class MessageUtil
    {
        public static DialogResult ShowTips(string message)
        {
            return MessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowWarning(string message)
        {
            return MessageBox.Show(message, "警告信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 是/否 询问，返回 DialogResult.Yes 或 DialogResult.No
        /// </summary>
        public static DialogResult ShowYesNoAndTips(string message)
        {
            return MessageBox.Show(message, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 带警告图标的 是/否 询问，返回 DialogResult.Yes 或 DialogResult.No
        /// </summary>
        public static DialogResult ShowYesNoAndWarning(string message)
        {
            return MessageBox.Show(message, "警告信息", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
