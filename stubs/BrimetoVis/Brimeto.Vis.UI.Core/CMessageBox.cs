// Stand-in for the host's Vis SDK message boxes: a plain version that shows nothing modal (the runner runs unattended)
// and writes each message to standard error; a question nobody answers counts as "no".
using System;
using System.Windows;

namespace Brimeto.Vis.UI.Core
{
    public static class CMessageBox
    {
        public static string LastMessage { get; private set; }

        public static void ShowError(DependencyObject oOwner, string sText) => _Show("error", sText);

        public static void ShowWarning(DependencyObject oOwner, string sText) => _Show("warning", sText);

        public static MessageBoxResult ShowYesNo(DependencyObject oOwner, string sText)
        {
            _Show("question", sText);
            return MessageBoxResult.No;
        }

        private static void _Show(string sKind, string sText)
        {
            LastMessage = sText;
            Console.Error.WriteLine(sKind + ": " + sText);
        }
    }
}
