// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): the Pascal Application object over the WinForms application.
using System;
using System.Reflection;

namespace Borland.Vcl
{
    public class TApplication
    {
        private string title;

        public TForm MainForm { get; set; }

        public string Title
        {
            get { return title ?? System.IO.Path.GetFileNameWithoutExtension(ExeName); }
            set { title = value; }
        }

        public IntPtr Handle
        {
            get { return MainForm != null && MainForm.IsHandleCreated ? MainForm.Handle : IntPtr.Zero; }
        }

        public string ExeName
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                return entry != null ? entry.Location : Environment.GetCommandLineArgs()[0];
            }
        }

        public bool Active
        {
            get { return System.Windows.Forms.Form.ActiveForm != null; }
        }

        public void ProcessMessages()
        {
            System.Windows.Forms.Application.DoEvents();
            TThread.CheckSynchronize();
        }

        /// <summary>Handles waiting messages; with none waiting, yields the thread for a moment.</summary>
        public void HandleMessage()
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(1);
        }
    }
}
