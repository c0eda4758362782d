/*
 * Parameterless void delegate type: called with no arguments, returns nothing.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    public delegate void SetParentAsModified();
}
