// Stand-in for the CAD library's Teigha.DatabaseServices.ResultBuffer: a list of typed values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class ResultBuffer : IEnumerable, IDisposable
    {
        private readonly List<TypedValue> _values = new List<TypedValue>();

        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { _values.AddRange(values); }

        public void Add(TypedValue value) => _values.Add(value);
        public void Add(object value) => _values.Add((TypedValue)value);
        public TypedValue[] AsArray() => _values.ToArray();
        public IEnumerator GetEnumerator() => _values.GetEnumerator();
        public void Dispose() { }
    }
}
