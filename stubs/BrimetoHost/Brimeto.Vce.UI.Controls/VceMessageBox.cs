// Stand-in for the host application's message boxes: a plain version that shows nothing modal (the runner runs
// unattended) and writes each message to standard error, keeping the last one for whoever looks.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public static class VceMessageBox
    {
        /// <summary>The text of the last message shown.</summary>
        public static string LastMessage { get; private set; }

        public static void ShowWarning(string text) => Show("warning", text);

        public static void ShowError(string text) => Show("error", text);

        public static void ShowError(IWin32Window owner, string text) => Show("error", text);

        /// <summary>Nobody answers an unattended question: it counts as cancelled.</summary>
        public static DialogResult ShowQuestion(IWin32Window owner, string text)
        {
            Show("question", text);
            return DialogResult.Cancel;
        }

        private static void Show(string kind, string text)
        {
            LastMessage = text;
            Console.Error.WriteLine(kind + ": " + text);
        }

        public static void ShowInformation(string text) => Show("information", text);

        /// <summary>Nobody answers an unattended question: it counts as cancelled.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Show("question", text);
            return DialogResult.Cancel;
        }
    }
}
