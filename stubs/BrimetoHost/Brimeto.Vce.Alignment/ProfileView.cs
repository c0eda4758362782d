// Stand-in for Brimeto.Vce.Alignment.ProfileView of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The profile of a horizontal alignment.</summary>
    public class ProfileView : EntityBase
    {
        public ProfileView(uint serialNumber) : base(serialNumber) { }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>The cross-section view of this profile view (made in the same container the first time).</summary>
        public CrossSectionView Create_XS_View()
        {
            var container = GetSite() as Brimeto.Vce.Core.Components.EntityContainerBase;
            if (container == null)
                return null;
            var view = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<CrossSectionView>(container), v => v.ProfileViewSerialNumber == SerialNumber);
            if (view == null)
            {
                view = container.Add<CrossSectionView>();
                view.ProfileViewSerialNumber = SerialNumber;
            }
            return view;
        }
    }
}
