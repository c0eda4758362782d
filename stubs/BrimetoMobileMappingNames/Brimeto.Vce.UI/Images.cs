// Stand-in for the host UI's image table Brimeto.Vce.UI.Images, as the mission node (083) names its icon (by its name only, the
// resource it then reads from its own assembly): the host's images are not here, so a blank 16×16 image.
namespace Brimeto.Vce.UI
{
    public static class Images
    {
        public static System.Drawing.Bitmap icon_mission => new System.Drawing.Bitmap(16, 16);
    }
}
