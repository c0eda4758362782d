// Stand-in for Brimeto.Vce.Data.Custom.DefinitionSerializationException of the host application's SDK: a custom export definition can't be read.
using System;

namespace Brimeto.Vce.Data.Custom
{
    public class DefinitionSerializationException : Exception
    {
        public DefinitionSerializationException(string message) : base(message) { }
    }
}
