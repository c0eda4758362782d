// Stand-in for Brimeto.Vce.Interfaces.ExternalObject.IDependencyInjector of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.ExternalObject
{
    public interface IDependencyInjector
    {
        /// <summary>Registers the part's services in the host's container, for the running product.</summary>
        void Inject(Autofac.ContainerBuilder containerBuilder, Brimeto.Sdk.Interfaces.UI.IProductInfoModel productInfo);
    }
}
