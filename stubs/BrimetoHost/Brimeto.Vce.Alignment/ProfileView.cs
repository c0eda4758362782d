// Stand-in for Brimeto.Vce.Alignment.ProfileView of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The profile of a horizontal alignment.</summary>
    public class ProfileView : EntityBase
    {
        public ProfileView(uint serialNumber) : base(serialNumber) { }

        public HorizontalAlignment HorizontalAlignment { get; set; }
    }
}
