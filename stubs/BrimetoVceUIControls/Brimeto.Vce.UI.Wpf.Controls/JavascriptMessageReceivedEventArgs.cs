// Stand-in for Brimeto.Vce.UI.Wpf.Controls.JavascriptMessageReceivedEventArgs of the host application: a message the page in the host's embedded browser posts (JSON), readable as a typed object.
using System;
using Newtonsoft.Json;

namespace Brimeto.Vce.UI.Wpf.Controls
{
    public class JavascriptMessageReceivedEventArgs : EventArgs
    {
        public JavascriptMessageReceivedEventArgs(string message)
        {
            Message = message;
        }

        /// <summary>The posted message, as JSON text.</summary>
        public string Message { get; }

        public T ConvertMessageTo<T>()
        {
            return JsonConvert.DeserializeObject<T>(Message);
        }
    }
}
