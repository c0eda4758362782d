// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ResultBuffer: a list of typed values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Itjp.Ijcad.DatabaseServices
{
    public class ResultBuffer : IEnumerable, IDisposable
    {
        private readonly List<TypedValue> _values = new List<TypedValue>();

        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { _values.AddRange(values); }

        public void Add(TypedValue value) => _values.Add(value);
        public void Add(object value) => _values.Add((TypedValue)value);
        public TypedValue[] AsArray() => _values.ToArray();
        /// <summary>The unmanaged result buffer; the stand-in keeps none.</summary>
        public System.IntPtr ResbufObject => System.IntPtr.Zero;
        public IEnumerator GetEnumerator() => _values.GetEnumerator();
        public void Dispose() { }
    }
}
