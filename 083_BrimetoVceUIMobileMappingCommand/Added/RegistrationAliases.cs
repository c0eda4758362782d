// Added: host SDK names the registration files write as another host version had them, given here once for the part:
// the state of a mobile mapping job.
global using MobileMappingJobStatus = Brimeto.Vce.MobileMapping.Jobs.JobStatus;
