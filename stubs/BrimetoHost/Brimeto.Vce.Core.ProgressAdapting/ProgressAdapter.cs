// Stand-in for Brimeto.Vce.Core.ProgressAdapting.ProgressAdapter of the host application's SDK: passes the progress of tasks to the targets given to it.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Core.ProgressAdapting
{
    public class ProgressAdapter : IDisposable
    {
        private readonly List<Action<int, string>> targets = new List<Action<int, string>>();

        /// <summary>A task whose progress (out of total) the caller reports through the action it gets; the targets hear it as a percentage.</summary>
        public Action<int> AddExternallyUpdatedIntegralProgressTask(string name, double total, string description)
            => done => { int percent = total > 0 ? (int)(done * 100.0 / total) : 0; foreach (var target in targets) target(percent, description); };

        public bool TryProvideTarget(Brimeto.Vce.Data.Interfaces.ProgressEventHandler target)
        {
            if (target == null)
                return false;
            targets.Add((percent, description) => target(this, new Brimeto.Vce.Data.Interfaces.ProgressEventArgs { ProgressPercentage = percent, ProgressDescription = description }));
            return true;
        }

        public bool TryProvideTarget(Action<int> target)
        {
            if (target == null)
                return false;
            targets.Add((percent, description) => target(percent));
            return true;
        }

        public void Dispose() => targets.Clear();
    }
}
