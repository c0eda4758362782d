using System;
using System.Windows.Forms;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// The program's message boxes. Every message shown is written to the log as well.
    /// </summary>
    public static class Message
    {
        /// <summary>Caption of every box.</summary>
        public const string Caption = "EVNETO";

        public static void Error(string message)
        {
            Log(message, true);
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Extension method: ex.Error() logs the whole exception but shows only its Message.
        /// </summary>
        public static void Error(this Exception ex)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
            MessageBox.Show(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows the message; the exception goes to the log.</summary>
        public static void Error(string message, Exception ex)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Error(message, ex);
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs string.Format first. A format with more placeholders than args throws before
        /// anything is logged or shown.
        /// </summary>
        public static void ErrorFormat(string format, params object[] args)
        {
            Error(string.Format(format, args));
        }

        /// <summary>An error met in a batch: asks whether to go on with the rest (Yes) or stop (No).</summary>
        public static DialogResult ErrorInterruption(Exception ex)
        {
            // Logged before the box is shown, so the entry exists whatever the user answers.
            EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
            return MessageBox.Show(ex.Message + "\n\n処理を続行しますか？", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
        }

        /// <summary>An information box with the message.</summary>
        public static void Show(string message)
        {
            Information(message);
        }

        /// <summary>
        /// The caption can be overridden here and in Information. The other boxes always use
        /// Caption.
        /// </summary>
        public static void Warning(string message, string caption = Caption)
        {
            Log(message, false);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Information(string message, string caption = Caption)
        {
            Log(message, false);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult YesNo(string message)
        {
            Log(message, false);
            return MessageBox.Show(message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult YesNoCancel(string message)
        {
            Log(message, false);
            return MessageBox.Show(message, Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Only Error(string) logs at Error level. Warnings, information and questions all go to
        /// Info.
        /// </summary>
        private static void Log(string message, bool isError)
        {
            var logger = EVNETOApp.SystemManager.Instance.LOGGER;
            if (isError)
            {
                logger.Error(message);
            }
            else
            {
                logger.Info(message);
            }
        }
    }
}
