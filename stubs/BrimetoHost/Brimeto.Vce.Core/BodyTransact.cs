// Stand-in for Brimeto.Vce.Core.BodyTransact of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core
{
    /// <summary>Changes a member's property through its project's transactions.</summary>
    public static class BodyTransact
    {
        public static void PropertyChanged<T>(EntityBase entity, Action<T> setter, T value, SendGraphicsChangedOptions options = SendGraphicsChangedOptions.All)
        {
            entity.GetTransactionCollector().Do(new SetCommand<T>(setter, value));
        }

        [Serializable]
        private class SetCommand<T> : ITransactionCommand
        {
            private readonly Action<T> setter;
            private readonly T value;
            public SetCommand(Action<T> setter, T value) { this.setter = setter; this.value = value; }
            public void Execute(IConcordanceAccess concordanceAccess) => setter(value);
            public void Unexecute(IConcordanceAccess concordanceAccess) { }
        }
    }
}
