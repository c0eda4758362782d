// Host SDK names the registration files write as another host version had them, given here once for the part:
// the state of a mobile mapping job.
global using MobileMappingJobStatus = Brimeto.Vce.MobileMapping.Jobs.JobStatus;
// The registration helper, which the position-fix panel names in Brimeto.Vce.UI.MobileMappingCommands.Utils (its file
// declares it in another version's namespace).
global using RegistrationHelper = Brimeto.Oblerex.UI.MobileMappingCommands.Utils.RegistrationHelper;
// The kind of a registration point, which the mission registration panel names as scan calibration results do.
global using ScanCalibrationResultPointType = Brimeto.Vce.Data.MobileMapping.Registration.RegistrationPointType;
