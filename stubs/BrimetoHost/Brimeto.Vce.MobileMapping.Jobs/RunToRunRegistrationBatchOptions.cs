// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RunToRunRegistrationBatchOptions of the host application's SDK: the registrations of runs to
// reference runs a batch runs in order: a run is adjusted once, never to itself; a registration whose reference run a later one adjusts
// depends on that one.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RunToRunRegistrationBatchOptions
    {
        public List<RunToRefRunRegistrationBatchEntry> BatchEntries { get; } = new List<RunToRefRunRegistrationBatchEntry>();

        /// <summary>Whether each adjusted run's scans are generated again after its registration.</summary>
        public bool UpdateScans { get; set; }

        public bool ShowCuttingPlaneView { get; set; }

        /// <summary>Runs an action on the client's UI thread after a scan update.</summary>
        public Action<Action> AfterScanUpdateAction { get; set; }

        public ISafelyNotifyClient SafelyNotifyClient { get; set; }

        /// <summary>The project of the batch's runs.</summary>
        public Brimeto.Vce.Core.Components.Project Project => BatchEntries.FirstOrDefault()?.Project;

        /// <summary>Adds a registration at the end; refused when the run is its own reference or is adjusted already.</summary>
        public JobOptionsValidationResult AppendRegistrationJob(MobileMappingRun2 adjustedRun, MobileMappingRun2 referenceRun, string name)
        {
            if (ReferenceEquals(adjustedRun, referenceRun))
                return new JobOptionsValidationResult(JobOptionsValidationStatus.ERROR, "A run can't be registered to itself.");
            if (BatchEntries.Any(entry => ReferenceEquals(entry.AdjustedRun, adjustedRun)))
                return new JobOptionsValidationResult(JobOptionsValidationStatus.ERROR, "The run " + adjustedRun.Name + " is adjusted already in the batch.");
            BatchEntries.Add(new RunToRefRunRegistrationBatchEntry { AdjustedRun = adjustedRun, ReferenceRun = referenceRun, RegistrationName = name });
            return new JobOptionsValidationResult(JobOptionsValidationStatus.ValidOptions, string.Empty);
        }

        public void RemoveRegistrationJobOptions(RunToRefRunRegistrationBatchEntry entry) => BatchEntries.Remove(entry);

        public void MoveJobUp(RunToRefRunRegistrationBatchEntry entry) => Move(entry, -1);

        public void MoveJobDown(RunToRefRunRegistrationBatchEntry entry) => Move(entry, 1);

        private void Move(RunToRefRunRegistrationBatchEntry entry, int step)
        {
            int index = BatchEntries.IndexOf(entry);
            int target = index + step;
            if (index < 0 || target < 0 || target >= BatchEntries.Count)
                return;
            BatchEntries.RemoveAt(index);
            BatchEntries.Insert(target, entry);
        }

        /// <summary>The registrations whose reference run a later registration of the batch adjusts, with the reason.</summary>
        public Dictionary<RunToRefRunRegistrationBatchEntry, string> ValidateJobDependencies()
        {
            var problems = new Dictionary<RunToRefRunRegistrationBatchEntry, string>();
            for (int i = 0; i < BatchEntries.Count; i++)
            {
                var later = BatchEntries.Skip(i + 1).FirstOrDefault(entry => ReferenceEquals(entry.AdjustedRun, BatchEntries[i].ReferenceRun));
                if (later != null)
                    problems[BatchEntries[i]] = "Its reference run is adjusted later in the batch (" + later.RegistrationName + ").";
            }
            return problems;
        }
    }
}
