// Stand-in for Brimeto.Vce.ViewModel.Construction.CommandViewModels.ITakeoffReportCommandViewModel of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ViewModel.Construction.CommandViewModels
{
    /// <summary>The takeoff report command's view model.</summary>
    public interface ITakeoffReportCommandViewModel
    {
    }
}
