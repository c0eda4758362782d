// Two of the part's commands implement Vce.License.ILicense: the host's licence interface, under the name their files give it.
namespace Vce.License
{
    internal interface ILicense : Brimeto.Vce.License.ILicense
    {
    }
}
