// Stand-in for Brimeto.Vce.UI.Hoops.IHoopsThreeDView of the host application: a 3-D view drawn by the graphics engine: whether
// it is a mobile-mapping station view, and holding back its redraws.
namespace Brimeto.Vce.UI.Hoops
{
    public interface IHoopsThreeDView
    {
        bool IsMobileMappingStationView { get; }

        bool GetSuppressHoopsUpdate();

        void SuppressHoopsUpdate(bool suppressHoopsUpdate);
    }
}
