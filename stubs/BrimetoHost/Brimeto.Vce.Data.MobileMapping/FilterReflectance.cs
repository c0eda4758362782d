// Stand-in for the host SDK's reflectance noise filter (Brimeto.Vce.Data.MobileMapping): its two bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class FilterReflectance : IFilterReflectance
    {
        public float ReflectanceMin { get; set; }

        public float ReflectanceMax { get; set; }
    }
}
