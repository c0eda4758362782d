/*
 * Tooltip title, caption, formatted tooltip text and enabled flag as plain settable properties
 * without change notification.
 */
namespace Brimeto.Sdk.UI.Testing
{
    using System;

    public class CommandToolPropertiesFake : ICommandToolProperties 
    {
        public String ToolTipTitle { get; set; }

        public String Caption { get; set; }

        public String ToolTipTextFormatted { get; set; }

        public Boolean Enabled { get; set; }
    }
}
