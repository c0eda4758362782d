/*
 * Declares VoidCallback, a delegate that takes no arguments and returns nothing.
 */
namespace XMdecl
{
	public delegate void VoidCallback();
}
