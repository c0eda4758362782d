/*
 * Defines the SCRIPTGENERATOR command, which keeps one window in a property and shows it
 * modelessly over the main window, making a new one after it closes.
 */
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Runtime;
using System.Windows;

namespace ScriptGeneratorWPF
{
    public class ScriptGeneratorCommand
    {
        private ScriptGeneratorWindow Form { get; set; }

        [CommandMethod("SCRIPTGENERATOR")]
        public void cmdScriptGenerator()
        {
            // A closed WPF window can't be shown again, so a new one is needed.
            if (Form == null || Form.IsClosed)
            {
                // Form 객체가 null인 경우 and Form 객체가 이미 닫혔을 때
                Form = new ScriptGeneratorWindow();
            }
            // Modeless, so the call returns at once and the drawing stays usable.
            Itjp.Ijcad.ApplicationServices.Core.Application.ShowModelessWindow(Itjp.Ijcad.ApplicationServices.Core.Application.MainWindow.Handle, Form);
        }
        
    }
}
