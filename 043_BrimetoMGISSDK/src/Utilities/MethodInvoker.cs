/*
 * Void delegate with no parameters, the same shape as System.Action.
 */
namespace Brimeto.MGISSDK.Utilities
{
    public delegate void MethodInvoker();
}
