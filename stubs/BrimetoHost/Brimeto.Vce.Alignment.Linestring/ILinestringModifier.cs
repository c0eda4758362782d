// Stand-in for Brimeto.Vce.Alignment.Linestring.ILinestringModifier of the host application's SDK: a member that can write its line into a line string.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ILinestringModifier
    {
        /// <summary>Writes the member's line into the target line string.</summary>
        void ModifyLinestring(ILinestringTarget target);

        /// <summary>Whether the member's line can be written into a line string (not where it lies in a plane tilted to the world's).</summary>
        LinestringModifyStatus CanModifyLinestring();
    }
}
