// Stand-in for Brimeto.Vce.UI.Interfaces.IHoopsThreeDView of the host application: a 3-D view drawn by the graphics engine: whether
// it is a mobile-mapping station view, holding back its redraws, closing it.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IHoopsThreeDView
    {
        bool IsMobileMappingStationView { get; }

        bool GetSuppressHoopsUpdate();

        void SuppressHoopsUpdate(bool suppressHoopsUpdate);

        void Close();
    }
}
