// The takeoff commands' image resources (Resource1); their callers hand each to CommandBase.GetCommandImage, as the
// name of the image among the assembly's resources (none is shipped here, so a command shows no image).
namespace Takeoff.UI
{
    internal static class Resource1
    {
        /// <summary>The strata command's image.</summary>
        internal static string SurfMatStrata32x32 => "SurfMatStrata32x32.png";
        /// <summary>The define-area-of-interest command's image.</summary>
        internal static string AreaOfInterest32x32 => "AreaOfInterest32x32.png";
    }
}
