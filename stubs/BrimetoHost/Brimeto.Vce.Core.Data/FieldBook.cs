// Stand-in for Brimeto.Vce.Core.Data.FieldBook of the host application's SDK: the field book project type (the parts name the
// type only, as the project type a command is offered for).
namespace Brimeto.Vce.Core.Data
{
    public class FieldBook
    {
    }
}
