// Stand-in for Brimeto.Vce.Alignment.ProfileView of the host application's SDK (continued): the alignment its stations are measured along.
namespace Brimeto.Vce.Alignment
{
    public partial class ProfileView
    {
        /// <summary>The serial number of the alignment the view's stations are measured along; 0 for its own.</summary>
        public uint ReferenceAlignment { get; set; }

        /// <summary>A profile view measures plain distances along its alignment: it takes no station equations.</summary>
        public bool AreEquationsAllowed => false;
    }
}
