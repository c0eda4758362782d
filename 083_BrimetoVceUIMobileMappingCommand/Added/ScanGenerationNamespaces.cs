// The part's namespace of its trajectory computation commands, which ProcessDataForm.HelperClassesAndResultsForm.cs imports (no file of the part declares a type in it).
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.TrajectoryComputation { }
