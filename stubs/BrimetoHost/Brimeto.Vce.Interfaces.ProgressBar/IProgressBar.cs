// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.IProgressBar of the host application's SDK: a progress bar a report context
// is given (the parts pass none); no member of it is called.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public interface IProgressBar
    {
    }
}
