// Stand-in for Brimeto.Sdk.UserInterfaces.IMenuItemController of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    public interface IMenuItemController
    {
        /// <summary>Whether the item can be picked.</summary>
        bool Enabled { get; set; }
    }
}
