// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): which points of a cloud a query takes.
namespace Brimeto.Sde
{
    public enum SdePointSource
    {
        /// <summary>All the cloud's points.</summary>
        ALL = 0,
        /// <summary>The points the display filters let through.</summary>
        FilterApplied = 1,
        /// <summary>The scanner's points.</summary>
        Lidar = 2,
        /// <summary>The points the eCognition engine classified.</summary>
        eCognition = 3,
        VALUE_4 = 4,
        /// <summary>The new points no class was given yet.</summary>
        ALL_NEW_UNCLASSIFIED = 5,
        /// <summary>The points the view shows.</summary>
        SdePointSource_Visible = 6,
    }
}
