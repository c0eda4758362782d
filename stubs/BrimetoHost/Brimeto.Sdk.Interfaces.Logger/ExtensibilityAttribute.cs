// Stand-in for Brimeto.Sdk.Interfaces.Logger.ExtensibilityAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.Logger
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ExtensibilityAttribute : Attribute
    {
        public ExtensibilityAttribute() { }
        public ExtensibilityAttribute(params object[] values) { Values = values; }
        public object[] Values { get; }
    }
}
