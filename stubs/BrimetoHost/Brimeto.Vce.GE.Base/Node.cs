// Stand-in for Brimeto.Vce.GE.Base.Node of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.GE.Base
{
    /// <summary>A node of the graphics engine's tree, holding a value.</summary>
    public class Node<T>
    {
        public Node(T value) { Value = value; }
        public T Value { get; }
        public List<Node<T>> Children { get; } = new List<Node<T>>();
    }
}
