// Stand-in for Brimeto.Vce.ViewModel.SectionData of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ViewModel
{
    /// <summary>The data of one cross-section.</summary>
    public class SectionData
    {
    }
}
