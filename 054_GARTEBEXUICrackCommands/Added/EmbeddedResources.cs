// Stands in for the hidden value table the protected build carries ('EmbeddedResources', read by the crack export panel for its
// layout numbers, enum values and tolerances). The table is not written: nothing is decoded, and each lookup gives back the
// index it is handed.
internal static class EmbeddedResources
{
	internal static int ReadInt(int index) => index;

	internal static double ReadDouble(int index) => index;
}
