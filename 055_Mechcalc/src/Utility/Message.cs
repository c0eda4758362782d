using System;
using System.Windows.Forms;
using Itjp.Ijcad.EditorInput;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Error reports of the commands.
    /// </summary>
    internal static class Message
    {
        private const string Title = "Mechcalc";

        /// <summary>Writes the error on the command line and logs it.</summary>
        public static void Error(Editor editor, Exception ex)
        {
            Logger.Log.Error(ex.Message, ex);
            editor.WriteMessage($"\n{ex.Message}");
        }

        /// <summary>Shows the error in a message box.</summary>
        public static void ShowError(string text)
        {
            Logger.Log.Error(text);
            MessageBox.Show(text, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
