// Stand-in for Brimeto.Sdk.UserInterfaces.IMenuItemAdapter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    public interface IMenuItemAdapter
    {
            string DisplayName { get; set; }
        bool IsEnabled { get; set; }
        bool Checked { get; set; }
        object Tag { get; set; }
        Action OnClickedAction { get; set; }
}
}
