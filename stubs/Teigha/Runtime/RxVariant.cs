// Stand-in for the CAD library's Teigha.Runtime.RxVariant: a value handed to the library as a property.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.Runtime
{
    [Serializable]
    public class RxVariant
    {
        public RxVariant(int value) { Value = value; }
        public RxVariant(bool value) { Value = value; }
        public RxVariant(string value) { Value = value; }
        public object Value { get; }
    }
}
