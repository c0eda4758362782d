// Stand-in for Brimeto.Sdk.UserInterfaces.IEntityWrapperFactory of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    public interface IEntityWrapperFactory
    {
            IUIEntityWrapper Create(ISnapIn entity);
}
}
