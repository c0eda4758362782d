// Stand-in for Brimeto.Vce.Alignment.Linestring.ILinestringModifier of the host application's SDK: a member that can write its line into a line string.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ILinestringModifier
    {
        /// <summary>Writes the member's line into the target line string.</summary>
        void ModifyLinestring(ILinestringTarget target);
    }
}
