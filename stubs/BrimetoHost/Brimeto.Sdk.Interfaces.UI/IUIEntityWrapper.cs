// Stand-in for Brimeto.Sdk.Interfaces.UI.IUIEntityWrapper of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.SnapIn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    public interface IUIEntityWrapper
    {
            ISnapIn Entity { get; }
        string Description { get; }
        string TypeDescription { get; }
        /// <summary>The picture shown next to the entity.</summary>
        Brimeto.Sdk.UserInterfaces.IRasterBitmap Image { get; }
}
}
