// Stand-in for Brimeto.Vce.Core.MonitorModelLoading of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Core
{
    /// <summary>Tells snap-ins when the host opens or adds a project.</summary>
    public static class MonitorModelLoading
    {
        public static event ProjectEventHandler ProjectOpened;
        public static event ProjectEventHandler ProjectAdded;
        public static event ProjectEventHandler ProjectClosing;

        public static void OnProjectAdded(IProject project) => ProjectAdded?.Invoke(null, new ProjectEventArgs(project));
        public static void OnProjectOpened(IProject project) => ProjectOpened?.Invoke(null, new ProjectEventArgs(project));
        public static void OnProjectClosing(IProject project) => ProjectClosing?.Invoke(null, new ProjectEventArgs(project));
    }
}
