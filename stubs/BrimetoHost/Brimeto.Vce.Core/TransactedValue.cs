// Stand-in for Brimeto.Vce.Core.TransactedValue<T> of the host application's SDK: a value shared by the views of a run (the
// run shown, the time shown), kept with the id of the transaction scope it belongs to. Plain: the value is held in memory.
using System;

namespace Brimeto.Vce.Core
{
    public class TransactedValue<T>
    {
        public TransactedValue(T value, Guid id)
        {
            Value = value;
            Id = id;
        }

        /// <summary>The value.</summary>
        public T Value { get; set; }

        /// <summary>The id of the transaction scope the value belongs to.</summary>
        public Guid Id { get; }
    }
}
