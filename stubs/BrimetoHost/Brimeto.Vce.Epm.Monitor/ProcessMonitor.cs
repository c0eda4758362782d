// Stand-in for Brimeto.Vce.Epm.Monitor.ProcessMonitor of the host application's SDK: the host's monitor of background jobs: the jobs it watches, by id, with their name and project.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Epm.Adapter;

namespace Brimeto.Vce.Epm.Monitor
{
    public class ProcessMonitor
    {
        public static ProcessMonitor TheMonitor { get; } = new ProcessMonitor();

        private readonly Dictionary<Guid, (IJobAdapter Job, string Name, Guid ProjectGuid)> jobs = new Dictionary<Guid, (IJobAdapter, string, Guid)>();

        /// <summary>Watches the job; its id (a new one when it has none yet).</summary>
        public Guid AddMonitoredJob(IJobAdapter job, string name, Guid projectGuid)
        {
            if (job.JobId == Guid.Empty)
                job.JobId = Guid.NewGuid();
            jobs[job.JobId] = (job, name, projectGuid);
            return job.JobId;
        }

        /// <summary>The job watched under this id, null when none is.</summary>
        public IJobAdapter GetJob(Guid jobId) => jobs.TryGetValue(jobId, out var entry) ? entry.Job : null;
    }
}
