// Stand-in for Brimeto.Sdk.UserInterfaces.MessageBoxServiceResult of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    public class MessageBoxServiceResult
    {
        public static readonly MessageBoxServiceResult OK = new MessageBoxServiceResult(ButtonPressed.OK);
        public static readonly MessageBoxServiceResult Cancel = new MessageBoxServiceResult(ButtonPressed.Cancel);
        public static readonly MessageBoxServiceResult Yes = new MessageBoxServiceResult(ButtonPressed.Yes);
        public static readonly MessageBoxServiceResult No = new MessageBoxServiceResult(ButtonPressed.No);

        private MessageBoxServiceResult(ButtonPressed button) { Button = button; }

        /// <summary>The button that closed the dialog.</summary>
        public ButtonPressed Button { get; }

        public static implicit operator ButtonPressed(MessageBoxServiceResult result) => result.Button;
    }
}
