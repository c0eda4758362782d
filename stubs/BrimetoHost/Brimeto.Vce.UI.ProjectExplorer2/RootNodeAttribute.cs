// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.RootNodeAttribute of the host application's SDK: marks a node class as a root of the project explorer, at the given position.
using System;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RootNodeAttribute : Attribute
    {
        public RootNodeAttribute(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }
}
