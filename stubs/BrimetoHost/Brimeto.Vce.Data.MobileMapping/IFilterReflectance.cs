// Stand-in for Brimeto.Vce.Data.MobileMapping.IFilterReflectance of the host application's SDK: a noise filter keeping the points whose reflectance lies between its bounds.
namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IFilterReflectance
    {
        float ReflectanceMin { get; set; }

        float ReflectanceMax { get; set; }
    }
}
