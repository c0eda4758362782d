// Stand-in for Brimeto.Sdk.Interfaces.ICanUpdateFromAnInterface of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    public interface ICanUpdateFromAnInterface<T>
    {
        /// <summary>Takes every value from the other object.</summary>
        void Update(T other);
    }
}
