// Added: the part's namespace of its trajectory computation commands, which ProcessDataForm.HelperClassesAndResultsForm.cs imports (no file of the first commit holds it).
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.TrajectoryComputation { }
