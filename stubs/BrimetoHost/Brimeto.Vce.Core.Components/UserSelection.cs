// Stand-in for Brimeto.Vce.Core.Components.UserSelection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>A user's selection of boundaries (an area of interest, an over-excavation or topsoil selection).</summary>
    public class UserSelection : Brimeto.Vce.Core.EntityBase
    {
        public UserSelection(uint serialNumber) : base(serialNumber) { }
    }
}
