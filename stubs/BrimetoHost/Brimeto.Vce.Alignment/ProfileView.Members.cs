// Stand-in for Brimeto.Vce.Alignment.ProfileView of the host application's SDK (its members as a container): a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Alignment
{
    public partial class ProfileView : System.Collections.IEnumerable
    {
        /// <summary>Removes the vertical alignment of that serial number; false where the view holds none.</summary>
        public bool Remove(uint serialNumber) => VerticalAlignments.RemoveAll(v => v.SerialNumber == serialNumber) > 0;

        /// <summary>The vertical alignment of that serial number, or null.</summary>
        public VerticalAlignment Lookup(uint serialNumber) => VerticalAlignments.Find(v => v.SerialNumber == serialNumber);
    }
}
