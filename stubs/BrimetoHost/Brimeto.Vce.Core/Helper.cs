// Stand-in for Brimeto.Vce.Core.Helper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class Helper
    {
        /// <summary>The project a member belongs to.</summary>
        public static Brimeto.Vce.Core.Components.Project GetHostProject(ISnapIn snapIn) => (Brimeto.Vce.Core.Components.Project)snapIn.FindProject();

        /// <summary>The members of the container (and of the containers among them) of the given type.</summary>
        public static IEnumerable<T> FindEntities<T>(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
        {
            var found = new List<T>();
            if (container == null) return found;
            foreach (ISnapIn member in container)
            {
                if (member is T t) found.Add(t);
                if (member is Brimeto.Vce.Interfaces.SnapIn.IMemberManagement inner && !ReferenceEquals(inner, container)) found.AddRange(FindEntities<T>(inner));
            }
            return found;
        }

        /// <summary>Whether the bag draws into a limit slicer view (the stand-in has none).</summary>
        public static bool IsLimitSlicerView(Brimeto.Vce.Graphics.IBagControl bag) => false;
    }
}
